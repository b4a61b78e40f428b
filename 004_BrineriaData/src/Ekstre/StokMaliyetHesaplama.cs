/*
 * Prices outgoing stock first-in first-out, keeping a queue of purchase lots for each item and
 * firm, plus the date up to which movements are already replayed. Hesapla replays only the
 * movements after that date, up to the requested date. Receipts add lots to the queue and issues
 * consume them. It then takes the requested quantity from the front lots and returns its cost. The
 * cached queue is shared state guarded by a lock on its entry, and Reset or ResetAll drop it so
 * the next call replays from the start.
 */
using System.Collections.Concurrent;
using System.Data;

namespace Brineria.Data.Ekstre;

public static class StokMaliyetHesaplama
{
    // One lot queue per item and firm, as the replay below reads one firm's movements.
    private static readonly ConcurrentDictionary<(int, int), CacheEntry> _Cache = new();
    public static decimal Hesapla(int stokId, DateTime tarih, decimal cikanMiktar, int firmaId)
    {
        // A zero or negative quantity costs nothing and leaves the cache untouched.
        if (cikanMiktar <= 0) return 0;

        var stok = BrineriaRepo.Stok
             .FirstOrDefault(x => x.ID == stokId);
        // The purchase price is used only for quantity that no lot can cover.
        decimal alisFiyati = stok.AlisFiyati;


        var cache = _Cache.GetOrAdd((stokId, firmaId), _ => new CacheEntry());

        // Locking the entry keeps replay and consumption of one queue from interleaving across
        // threads.
        lock (cache)
        {
            // A date not later than the stored one skips the replay and prices straight from the
            // current queue.
            if (cache.SonTarih < tarih)
            {
                var hareketler = BrineriaRepo.StokHareket
        .Where(x => x.FirmaID == firmaId && x.StokID == stokId
            && x.Tarih > cache.SonTarih
            && x.Tarih <= tarih)
            .OrderBy(x => x.Tarih)
            .OrderBy(x => x.Saat)
            .ToList();

                foreach (var h in hareketler)
                {
                    // --- GİRDİ ---
                    if (h.Giren > 0)
                    {
                        cache.Partiler.Enqueue(new Batch
                        {
                            Miktar = h.Giren,
                            NetTutar = h.NetFiyat
                        });
                    }

                    // --- ÇIKTI ---
                    if (h.Cikan > 0)
                    {
                        UygulaCikis(cache.Partiler, h.Cikan);
                    }
                }

                // Recording the date stops later calls from replaying these movements again.
                cache.SonTarih = tarih;
            }

            // ŞİMDİ HESAPLA
            return UygulaCikis(
                cache.Partiler,
                cikanMiktar,
                alisFiyati
            );
        }
    }

    /// <summary>
    /// Drops this item's queues for every firm.
    /// </summary>
    public static void Reset(int stokId)
    {
        foreach (var anahtar in _Cache.Keys.Where(k => k.Item1 == stokId))
            _Cache.TryRemove(anahtar, out _);
    }
    public static void ResetAll()
    {
        _Cache.Clear();
    }

    /// <summary>
    /// Consumes quantity from the oldest lots without costing it; an issue larger than all lots
    /// simply empties the queue.
    /// </summary>
    private static void UygulaCikis(Queue<Batch> q, decimal cikan)
    {
        decimal kalan = cikan;

        while (kalan > 0 && q.Count > 0)
        {
            var batch = q.Peek();
            decimal harcanan = Math.Min(kalan, batch.Miktar);

            batch.Miktar -= harcanan;
            kalan -= harcanan;

            if (batch.Miktar == 0)
                q.Dequeue();
        }
    }

    /// <summary>
    /// With lots of 10 at 5 and 5 at 8, an exit of 12 costs 10*5 + 2*8 = 66 and leaves 3 at 8. The
    /// queue is the cached one, so the priced exit stays consumed for later calls.
    /// </summary>
    private static decimal UygulaCikis(Queue<Batch> q, decimal cikan, decimal fallback)
    {
        decimal toplamMaliyet = 0;
        decimal kalan = cikan;

        while (kalan > 0 && q.Count > 0)
        {
            var batch                   = q.Peek();
            decimal harcanan            = Math.Min(kalan, batch.Miktar);

            toplamMaliyet               += harcanan * batch.NetTutar;

            batch.Miktar                -= harcanan;
            kalan                       -= harcanan;

            if (batch.Miktar == 0)
                q.Dequeue();
        }
        if (kalan > 0)
            toplamMaliyet               += kalan * fallback;

        return toplamMaliyet;
    }

    private sealed class CacheEntry
    {
        public Queue<Batch> Partiler = new();
        public DateTime SonTarih = DateTime.MinValue;
    }

    private sealed class Batch
    {
        public decimal Miktar;
        public decimal NetTutar;
    }

}
