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

            List<DepoTanimlari> r = BrineriaRepo.Depo.Where(p => p.Durum == (int)EntityDurum.AKTIF).ToList();
            return Ok(r);
        }

    }
}
