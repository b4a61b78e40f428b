using System.IO.Pipes;
using System.Text.Json;
using Inpos;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InposExt.Tests;

/// <summary>
/// Each test is a pipe client of the one PipeServer started here (the pipe name is fixed, so one
/// server serves every test, one after another).
/// </summary>
public class PipeServerTests
{
    private static readonly PipeServer Server = new();
    private static readonly Task Serving;

    static PipeServerTests() => Serving = Task.Run(Server.StartHelperAsync);

    private static async Task<string> Send(string json)
    {
        using var pipe = new NamedPipeClientStream(".", Constants.PipeName, PipeDirection.InOut);
        await pipe.ConnectAsync(5000);
        using var reader = new StreamReader(pipe);
        var writer = new StreamWriter(pipe) { AutoFlush = true };
        await writer.WriteLineAsync(json);
        var reply = await reader.ReadLineAsync();
        // The server closes each connection after its reply and only then its listening pipe; on
        // Linux a client that connects in between is reset, so the next client waits a little.
        await reader.ReadToEndAsync();
        await Task.Delay(50);
        return reply;
    }

    private static Task<string> Send(string command, object payload) => Send(JsonSerializer.Serialize(
        new PipeCommand { Command = command, Payload = JsonSerializer.Serialize(payload) }));

    private static Task<string> Connect(string sicilNo = "AV0000001") => Send("ox.ConnectDevice",
        new ConnectionSettings { CihazSicilNo = sicilNo, TcpIp = "127.0.0.1", Port = 4444, Timeout = 5000 });

    private static object Sale() => new
    {
        Urunler = new[]
        {
            new SaleItem { Aciklama = "Süt", Fiyat = 12.5, Miktar = 2, DepartmanNo = 1 },
            new SaleItem { Aciklama = "Peynir", Fiyat = 200, Miktar = 0.5, DepartmanNo = 2, Birim = "kg" },
            new SaleItem { Aciklama = "Ekmek", Fiyat = 10, Miktar = 3, DepartmanNo = 1, IndirimOrani = 10 }
        },
        Odemeler = new[]
        {
            new PaymentEntry { OdemeTipi = 1, Tutar = 50m },
            new PaymentEntry { OdemeTipi = 0, Tutar = 102m, Taksit = 3 }
        },
        Fatura = new InvoiceInfo { FaturaTip = 2, TcVknNo = "11111111111", BelgeNo = "A-1" }
    };

    /// <summary>
    /// The daily payment log the server writes, two folders above its assembly.
    /// </summary>
    private static string LogText()
    {
        var dir = Path.GetDirectoryName(Path.GetDirectoryName(typeof(PipeServer).Assembly.Location));
        var path = Path.Combine(dir, "log", $"PaymentLog_{DateTime.Now:yyyy-MM-dd}.txt");
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    [Fact]
    public async Task ServesClientsOneAfterAnother()
    {
        for (var i = 0; i < 3; i++)
            Assert.Equal("0", await Send(JsonSerializer.Serialize(new PipeCommand { Command = "ox.Unknown" })));
    }

    [Fact]
    public async Task ConnectDeviceOpensTheRegister()
    {
        Assert.Equal("1", await Connect("AV0000042"));
        Assert.True(Server._ecr.Connected);
        Assert.Equal("AV0000042", Server._ecr.CihazSicilNo);
    }

    [Fact]
    public async Task SalePrintsItemsAndPaymentsAndLogsIt()
    {
        await Connect();
        var logged = LogText().Length;
        Assert.Equal("1", await Send("ox.Sale", Sale()));

        var slip = Server._ecr.Slip;
        Assert.True(slip.Closed);
        Assert.Equal(new[] { "Süt", "Peynir", "Ekmek" }, slip.Items.Select(i => i.Name));
        Assert.Equal(Unit.KG, slip.Items[1].Unit);
        Assert.Equal(152m, slip.Total);
        Assert.Equal(new[] { 50m, 102m }, slip.Payments.Select(p => p.Amount));
        Assert.Equal((2, "A-1"), (slip.InvoiceType.Value, slip.BelgeNo));
        var log = LogText()[logged..];
        Assert.Contains("Request : ox.Sale\nSuccess : True", log);
        Assert.Contains("|       \"Aciklama\": \"Süt\",", log);
    }

    [Fact]
    public async Task PaymentActionTakesThePayments()
    {
        await Connect();
        var logged = LogText().Length;
        Assert.Equal("1", await Send("ox.PaymentAction", new[] { new PaymentEntry { OdemeTipi = 0, Tutar = 75m } }));
        Assert.Empty(Server._ecr.Slip.Items);
        Assert.Equal(75m, Server._ecr.Slip.Paid);
        Assert.Contains("Request : ox.PaymentAction\nSuccess : True", LogText()[logged..]);
    }

    [Fact]
    public async Task ApplicationCloseIsAcknowledgedAndServingGoesOn()
    {
        Assert.Equal("1", await Send(JsonSerializer.Serialize(new PipeCommand { Command = "ox.ApplicationClose" })));
        Assert.False(Serving.IsCompleted);
    }

    [Fact]
    public async Task RequestWithoutCommandGetsNoReply()
    {
        Assert.Null(await Send("{\"Payload\":\"{}\"}"));
    }

    [Fact]
    public async Task SaleWithoutConnectionIsRefused()
    {
        Server._ecr = new InposEcr();
        Assert.Equal("0", await Send("ox.Sale", Sale()));
        Assert.Null(Server._ecr.Slip);
    }
}
