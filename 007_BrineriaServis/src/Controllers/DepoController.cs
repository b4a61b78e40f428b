/*
 * Serves a GET endpoint that returns every depot record from BrineriaRepo whose Durum equals
 * EntityDurum.AKTIF, gathered into a list.
 */
using Brineria.Data;
using Microsoft.AspNetCore.Mvc;

namespace Brineria.Servis.Controllers
{
    [Route($"api/[controller]")]
    [ApiController]
    public class DepoController : ControllerBase
    {

        public DepoController() { }

        [HttpGet]
        public IActionResult Liste()
        {

            return Ok(BrineriaRepo.Depo.Where(p => p.Durum == (int)EntityDurum.AKTIF).ToList());
        }

    }
}
