using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: the receipts a register stand-in wrote, and answering the retry dialog.
/// </summary>
static class Kayit
{
    public static string Yeni() => "Urun-" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// The last n records in the folder, oldest first.
    /// </summary>
    public static JObject[] Son(string klasor, int n = 1) =>
        Directory.GetFiles(klasor, "*.json").OrderBy(f => f, StringComparer.Ordinal).Skip(Math.Max(0, Directory.GetFiles(klasor, "*.json").Length - n))
            .Select(f => JObject.Parse(File.ReadAllText(f))).ToArray();

    public static string[] Adlar(JObject kayit) => kayit["Fis"]["Items"].Select(i => (string)i["Name"]).ToArray();

    /// <summary>
    /// Clicks the given buttons, in order, on the dialogs that open on this thread.
    /// </summary>
    public static void Cevapla(params string[] dugmeler)
    {
        var sira = new Queue<string>(dugmeler);
        var zamanlayici = new System.Windows.Forms.Timer { Interval = 200 };
        zamanlayici.Tick += (_, _) =>
        {
            var dugme = Application.OpenForms.Cast<Form>().SelectMany(Hepsi).OfType<Button>()
                .FirstOrDefault(b => b.Visible && b.Text == sira.Peek());
            if (dugme == null) return;
            sira.Dequeue();
            if (sira.Count == 0) zamanlayici.Stop();
            dugme.PerformClick();
        };
        zamanlayici.Start();
    }

    private static IEnumerable<Control> Hepsi(Control c) => c.Controls.Cast<Control>().SelectMany(x => Hepsi(x).Prepend(x));
}
