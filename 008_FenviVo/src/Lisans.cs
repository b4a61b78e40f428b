using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The licence server's reply: Durum 1 valid, 0 refused; Mesaj names the reason.
/// </summary>
public sealed class ApiResponse
{
    public int Durum { get; set; }
    public string Mesaj { get; set; }
}

public sealed partial class LicenseClient
{
    /// <summary>
    /// Shows the licence check's message to the user.
    /// </summary>
    private void iyr(string mesaj) => XtraMessageBox.Show(mesaj);
}

/// <summary>
/// This machine's id for the licence server: a hash of the machine name and the addresses of its
/// network cards, the same on every start.
/// </summary>
public static class MachineIdProvider
{
    public static string ewo()
    {
        var kartlar = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(x => x);
        using var sha = SHA256.Create();
        return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + string.Concat(kartlar)))).Replace("-", "").Substring(0, 32);
    }
}

/// <summary>
/// Whether the licence site answers: a TCP connection to ArcYol.Site's host and port within two
/// seconds.
/// </summary>
public static class InternetKontrol
{
    public static bool InternetVarmi()
    {
        try
        {
            var site = new Uri(ArcYol.Site);
            using var istemci = new TcpClient();
            return istemci.ConnectAsync(site.Host, site.Port).Wait(2000) && istemci.Connected;
        }
        catch (Exception)
        {
            return false;
        }
    }
}

/// <summary>
/// The licence site's base address, from the program's settings (key Site in FenviVo.exe.config).
/// </summary>
public static class ArcYol
{
    public static string Site => ConfigurationManager.AppSettings["Site"];
}

/// <summary>
/// The logo the licence form shows: isb fetches it from the site into the Logo folder beside the
/// program, jcz lists the files there.
/// </summary>
public static class FileDownloader
{
    private static readonly string klasor = Path.Combine(Application.StartupPath, "Logo");

    public static async Task isb()
    {
        using var istemci = new HttpClient();
        try
        {
            var logo = await istemci.GetByteArrayAsync(ArcYol.Site + "lisans/logo.png");
            Directory.CreateDirectory(klasor);
            File.WriteAllBytes(Path.Combine(klasor, "logo.png"), logo);
        }
        catch (HttpRequestException)
        {
        }
    }

    public static string[] jcz() => Directory.Exists(klasor) ? Directory.GetFiles(klasor) : new string[0];
}
