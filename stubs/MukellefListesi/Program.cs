// Stand-in for the server of the taxpayer and alias lists (005 IstekUrlleri.MukellefListesi / AliasListesi).
// Usage: MukellefListesi <port> <file.xml>...  Serves each given XML file, zipped on every request
// (one entry with the file's name), at http://127.0.0.1:<port>/<name>.zip; the file is read anew each
// time, so a changed list is served as it now is. Any other path gets 404. Prints "hazir" when listening.
using System.IO.Compression;
using System.Net;

var port = int.Parse(args[0]);
var dosyalar = args.Skip(1).ToDictionary(f => "/" + Path.GetFileNameWithoutExtension(f) + ".zip", Path.GetFullPath, StringComparer.OrdinalIgnoreCase);
var dinleyici = new HttpListener();
dinleyici.Prefixes.Add($"http://127.0.0.1:{port}/");
dinleyici.Start();
Console.WriteLine("hazir");
while (true)
{
    var ctx = dinleyici.GetContext();
    using var yanit = ctx.Response;
    if (ctx.Request.HttpMethod != "GET" || !dosyalar.TryGetValue(ctx.Request.Url!.AbsolutePath, out var dosya) || !File.Exists(dosya))
    {
        yanit.StatusCode = 404;
        continue;
    }
    var zip = new MemoryStream();
    using (var arsiv = new ZipArchive(zip, ZipArchiveMode.Create, true))
    using (var giris = arsiv.CreateEntry(Path.GetFileName(dosya)).Open())
    using (var kaynak = File.OpenRead(dosya))
        kaynak.CopyTo(giris);
    yanit.ContentType = "application/zip";
    yanit.ContentLength64 = zip.Length;
    zip.Position = 0;
    zip.CopyTo(yanit.OutputStream);
}
