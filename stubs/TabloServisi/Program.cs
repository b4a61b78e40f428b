// Stand-in for the online spreadsheet service whose sheet links the order import (008
// ExcelImportForm, ProcessRunner) reads: it listens on 127.0.0.1 (port from the first argument,
// default 8480) and keeps, in memory, the sheets it is sent. PUT /spreadsheets/d/<id> stores the
// body (an xlsx file) as sheet <id>; GET /spreadsheets/d/<id>/export?format=xlsx gives it back;
// an unknown sheet or any other request gets 404. Each request is written to the console.
using System.Net;
using System.Text.RegularExpressions;

var port = args.Length > 0 ? int.Parse(args[0]) : 8480;
var tablolar = new Dictionary<string, byte[]>();
var dinleyici = new HttpListener();
dinleyici.Prefixes.Add($"http://127.0.0.1:{port}/");
dinleyici.Start();
Console.WriteLine($"Spreadsheet stand-in on http://127.0.0.1:{port}/");
while (true)
{
    var baglam = dinleyici.GetContext();
    var istek = baglam.Request;
    Console.WriteLine($"{istek.HttpMethod} {istek.Url!.PathAndQuery}");
    var yol = Regex.Match(istek.Url.AbsolutePath, @"^/spreadsheets/d/([^/]+)(/export)?$");
    var cevap = baglam.Response;
    if (yol.Success && istek.HttpMethod == "PUT" && !yol.Groups[2].Success)
    {
        using var bellek = new MemoryStream();
        istek.InputStream.CopyTo(bellek);
        tablolar[yol.Groups[1].Value] = bellek.ToArray();
    }
    else if (yol.Success && istek.HttpMethod == "GET" && yol.Groups[2].Success && istek.QueryString["format"] == "xlsx"
             && tablolar.TryGetValue(yol.Groups[1].Value, out var tablo))
    {
        cevap.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
        cevap.OutputStream.Write(tablo);
    }
    else
        cevap.StatusCode = 404;
    cevap.Close();
}
