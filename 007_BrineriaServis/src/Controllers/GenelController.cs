/*
 * Offers a connectivity check that always answers true. It also returns a list of label design
 * names: modules from the design repository whose name contains "etiket", followed by eight fixed
 * names.
 */
using Brineria.Data;
using Microsoft.AspNetCore.Mvc;

namespace Brineria.Servis.Controllers
{
    [Route($"api/[controller]/[action]")]
    [ApiController]
    public class GenelController : ControllerBase
    {
        public GenelController() { }

        [HttpGet]
        public IActionResult BaglantiDurum()
        {
            return Ok(true);
        }

        [HttpGet]
        public IActionResult EtiketTanimlari()
        {
            string sorgu = "etiket";
            // Matching modules come first in the order the repository returns them. The eight
            // fixed names are appended afterwards without checking whether the query already
            // returned them.
            List<string> lst = BrineriaRepo.Dizayn.ToList(p => p.Modul!.Contains(sorgu)).Select(p => p.Modul!).ToList();
            lst.Add("EverestFabrika-Mamul-UretimFisiMakineOkumaBarkod_2");
            lst.Add("EverestFabrika-Mamul-UretimFisiMakineOkumaBarkod");
            lst.Add("EverestFabrika-Hammadde-UretimMakineOkumaBarkod");
            lst.Add("EverestFabrika-Hammadde-UretimMakineOkumaBarkod_2");
            lst.Add("EverestFabrika-Mamul-UretimBarkod");
            lst.Add("EverestFabrika-Mamul-UretimBarkod_2");
            lst.Add("EverestFabrika-Hammadde-StokGirisBarkod");
            lst.Add("EverestFabrika-Hammadde-StokGirisBarkod_2");
            return Ok(lst);

        }
    }
}
