/*
 * Serves three GET endpoints under api/Banka/{action}, each returning HTTP 200 with the records
 * whose Durum equals 1 from one BrineriaRepo collection.
 */
using Brineria.Data;
using System.Linq;
using Microsoft.AspNetCore.Mvc;

namespace Brineria.Servis.Controllers
{
    [ApiController]
    [Route("api/[controller]/[action]")]
    public class BankaController : ControllerBase
    {
        public BankaController() { }

        [HttpGet]
        public IActionResult BankaListe() {
            // ToList runs the filter before Ok, so the response carries a materialized list; an
            // empty match yields an empty list.
            return Ok(BrineriaRepo.Banka.Where(a => a.Durum == 1).ToList());
        }
        [HttpGet]
        public IActionResult PosListe() {
            return Ok(BrineriaRepo.BankaPos.Where(a => a.Durum == 1).ToList());
        }
        [HttpGet]
        public IActionResult KartListe() {
            return Ok(BrineriaRepo.BankaKart.Where(a => a.Durum == 1).ToList());
        }
    }
}
