// Stand-in for the licence web server the main program (008) asks: it listens on 127.0.0.1 (port
// from the first argument, default 8479) and refuses every request. The company lookup
// (lisans/sorgu.php) gets the failure body "Başarısız"; every other address gets 403 Forbidden.
// Each request is written to the console.
using System.Net;
using System.Text;

var port = args.Length > 0 ? int.Parse(args[0]) : 8479;
var dinleyici = new HttpListener();
dinleyici.Prefixes.Add($"http://127.0.0.1:{port}/");
dinleyici.Start();
Console.WriteLine($"Licence stand-in on http://127.0.0.1:{port}/ (refuses every request)");
while (true)
{
    var baglam = dinleyici.GetContext();
    var yol = baglam.Request.Url!.AbsolutePath;
    Console.WriteLine($"{baglam.Request.HttpMethod} {baglam.Request.Url.PathAndQuery}");
    var sorgu = yol.EndsWith("/lisans/sorgu.php");
    baglam.Response.StatusCode = sorgu ? 200 : 403;
    var govde = Encoding.UTF8.GetBytes(sorgu ? "Başarısız" : "Reddedildi");
    baglam.Response.ContentType = "text/plain; charset=utf-8";
    baglam.Response.OutputStream.Write(govde);
    baglam.Response.Close();
}
