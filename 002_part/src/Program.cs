using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Inpos;

var server = new PipeServer();
await server.StartHelperAsync();

public sealed partial class PipeServer
{
    /// <summary>
    /// Not read by any code in this class.
    /// </summary>
    private readonly uint _cmdTimeoutMs = 5000;

    /// <summary>
    /// The register, kept across requests: ox.ConnectDevice opens it for the sales after it.
    /// </summary>
    internal InposEcr _ecr = new();

    public PipeServer() { }

    /// <summary>
    /// Keys are case-sensitive; a unit spelled "KG" would not match.
    /// </summary>
    private static readonly Dictionary<string, Unit> UnitMap = new()
    {
        ["adet"] = Unit.ADET,
        ["kg"] = Unit.KG,
        ["m3"] = Unit.M3
    };

    /// <summary>
    /// Handles exactly one request per connection: read one line, run one command, write "1" or
    /// "0".
    /// </summary>
    private async Task ConnectionTask(NamedPipeServerStream pipe)
    {
        using var reader = new StreamReader(pipe, Encoding.UTF8, leaveOpen: false);
        using var writer = new StreamWriter(pipe, new UTF8Encoding(false)) { AutoFlush = true };

        // Cancelled only by the monitor below, once the client has gone away.
        var cancellation = new CancellationTokenSource();

        // Polls every 500 ms so a client that disconnects without sending a line does not block
        // the read forever.
        var monitor = Task.Run(async () =>
        {
            while (!cancellation.Token.IsCancellationRequested)
            {
                if (!pipe.IsConnected)
                {
                    cancellation.Cancel();
                    break;
                }

                await Task.Delay(500);
            }
        });

        var readTask = reader.ReadLineAsync();
        var done = await Task.WhenAny(readTask, monitor);
        // Client left before sending a command, so no answer is written.
        if (done == monitor) return;

        var json = await readTask;
        // A null line means the stream ended; nothing is answered.
        if (string.IsNullOrEmpty(json)) return;

        bool res = false;

        try
        {
            using var doc = JsonDocument.Parse(json);

            if (!doc.RootElement.TryGetProperty("Command", out var cmdEl) ||
                cmdEl.ValueKind != JsonValueKind.String)
            {
                // Returns without writing, so the client gets no "0" for a malformed command.
                return;
            }

            Console.WriteLine($"Gelen Komut: {cmdEl.GetString()}");

            switch (cmdEl.GetString())
            {
                case "ox.ConnectDevice":
                    res = await ConnectDevice(doc);
                    break;

                case "ox.Sale":
                    res = await ECRSale(doc);
                    break;

                case "ox.PaymentAction":
                    res = await PaymentAction(doc);
                    break;

                // Acknowledged only; the loop in StartHelperAsync keeps running.
                case "ox.ApplicationClose":
                    res = true;
                    break;

                default:
                    res = false;
                    break;
            }
        }
        catch (JsonException ex)
        {
            // Parse and command failures leave res false, so the client still receives "0".
            await new ReceiptLogger().LogAsync($"InPOS Helper JSON parse error:" +
                $"{ex.Message}" +
                $"{json}");
        }
        catch (Exception ex)
        {
            await new ReceiptLogger().LogAsync($"InPOS Helper Error:" +
                $"{ex.Message}" +
                $"{json}");
        }

        // The reply is a single digit, never the command result itself.
        await writer.WriteLineAsync(res ? "1" : "0");
    }

    /// <summary>
    /// Payload: ConnectionSettings.
    /// </summary>
    private async Task<bool> ConnectDevice(JsonDocument doc)
    {
        var settings = JsonSerializer.Deserialize<ConnectionSettings>(
            doc.Deserialize<PipeCommand>().Payload);
        var error = _ecr.Connect(settings.ApplicationNo, settings.CihazSicilNo, settings.TcpIp,
            settings.Port, settings.Timeout);
        await new ReceiptLogger().LogAsync(
            $"ConnectDevice {settings.CihazSicilNo} {settings.TcpIp}:{settings.Port} {error}");
        return error == InposExtError.Inpos_Ok;
    }

    /// <summary>
    /// Payload: {"Urunler":[SaleItem],"Odemeler":[PaymentEntry],"Fatura":InvoiceInfo}; the whole
    /// receipt in one command, closed as an invoice when Fatura is given.
    /// </summary>
    private Task<bool> ECRSale(JsonDocument doc)
    {
        var payload = doc.Deserialize<PipeCommand>().Payload;
        var sale = JsonNode.Parse(payload);
        return RunSlip("ox.Sale", payload, sale["Urunler"].Deserialize<List<SaleItem>>(),
            sale["Odemeler"].Deserialize<List<PaymentEntry>>(), sale["Fatura"]?.Deserialize<InvoiceInfo>());
    }

    /// <summary>
    /// Payload: [PaymentEntry]; a collection of the payments, with no items.
    /// </summary>
    private Task<bool> PaymentAction(JsonDocument doc)
    {
        var payload = doc.Deserialize<PipeCommand>().Payload;
        return RunSlip("ox.PaymentAction", payload, [],
            JsonSerializer.Deserialize<List<PaymentEntry>>(payload), null);
    }

    /// <summary>
    /// Runs one receipt on the register and writes it to the payment log. A unit not in UnitMap
    /// throws before the receipt opens; a refused step cancels the open receipt.
    /// </summary>
    private async Task<bool> RunSlip(string title, string payload, List<SaleItem> items,
        List<PaymentEntry> payments, InvoiceInfo invoice)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var units = items.Select(i => UnitMap[i.Birim]).ToList();

        var error = _ecr.StartSlip();
        foreach (var (item, unit) in items.Zip(units))
            if (error == InposExtError.Inpos_Ok)
                error = _ecr.AddItem(item.Aciklama, item.Fiyat, item.Miktar, unit, item.DepartmanNo,
                    item.IndirimOrani, item.IndirimTutari);
        foreach (var payment in payments)
            if (error == InposExtError.Inpos_Ok)
                error = _ecr.AddPayment(payment.OdemeTipi, payment.Tutar, payment.Taksit);
        if (error == InposExtError.Inpos_Ok)
            error = _ecr.CloseSlip(invoice?.FaturaTip, invoice?.TcVknNo, invoice?.BelgeNo);

        var result = new TransactionResult
        {
            Durum = error == InposExtError.Inpos_Ok,
            EcrState = (int)_ecr.EcrState,
            ExtError = (int)error,
            HataDetay = _ecr.ErrorDetail.ToString()
        };
        if (_ecr.EcrState == InposEcrState.Inpos_Ecr_SlipRunning) _ecr.CancelSlip();

        await new ReceiptLogger().PaymentLog(title, result.Durum, watch.Elapsed, payload,
            JsonSerializer.Serialize(result));
        return result.Durum;
    }
}
