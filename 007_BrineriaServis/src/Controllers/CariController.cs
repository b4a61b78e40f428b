/*
 * Serves account data over HTTP as a list of active accounts with their balances and as a running
 * statement for one account. Liste sums Borc minus Alacak per account in one database query, while
 * Ozet loads one account's movements and builds the running balance in memory. Both turn any
 * exception into a 400 response carrying the exception message.
 */
using Brineria.Data;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SqlSugar;

namespace Brineria.Servis.Controllers
{
    [ApiController]
    [Route("api/[controller]/[action]")]
    public class CariController : ControllerBase
    {
        public CariController()
        {

        }

        [HttpGet]
        public IActionResult Liste()
        {
            try
            {
                // The left join keeps active accounts that have no movements, and grouping by ID
                // and name yields one row per account.
                var liste = BrineriaRepo.Cari
.Queryable.LeftJoin<CariHareketler>((c, ch) =>
c.ID == ch.CariID)
.Where((c, ch) => c.Durum == 1)
.GroupBy((c, ch) => new { c.ID, c.CariAdi })
.OrderBy((c, ch) => c.CariAdi)
.Select((c, ch) => new
{
    CariID = c.ID,
    CariAdi = c.CariAdi,
    Bakiye = SqlFunc.AggregateSum(ch.Borc - ch.Alacak)
});
                return Ok(liste.ToList());
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        public IActionResult Ozet(int CariID)
        {
            try
            {
                var Liste = BrineriaRepo.CariHareket
          .Where(m => m.CariID == CariID && m.FirmaID == 1)
          .OrderBy(m => new { m.Tarih, m.Saat, m.FaturaNumarasi, m.ID })
          .ToList();
                List<object> ciktilar = new List<object>();
                decimal bakiye = 0;
                foreach (var l in Liste)
                {
                    // Balance carries across rows, e.g. Borc 100 then Alacak 30 gives 100 then 70.
                    bakiye += l.Borc - l.Alacak;
                    ciktilar.Add(new
                    {
                        l.Tarih,
                        l.Saat,
                        l.BelgeID,
                        l.BelgeTuru,
                        l.FaturaNumarasi,
                        Alacak = l.Alacak,
                        Borc = l.Borc,
                        Aciklama = l.Aciklama,
                        Bakiye = bakiye
                    });

                }
                return Ok(ciktilar);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
