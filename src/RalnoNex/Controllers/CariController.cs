/*
 * Exposes two read-only GET endpoints under api/Cari that pass their query values to the Cari
 * service reached through _u and return its IslemSonucu unchanged. Both run through IslemYap from
 * the base controller, and every call requires authentication with the Bearer scheme.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalnoNex.Entities;
using RalnoNex.Islemci;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RalnoNex.Controllers
{

    [Authorize(AuthenticationSchemes = "Bearer")]
    [Route("api/[controller]")]
    [ApiController]
    public class CariController : RalnoNexControllerTemel
    {
        public CariController(Servis.UnitOfWork u) : base(u)
        {

        }

        [HttpGet("GetCariList")]
        public async Task<IslemSonucu<List<Cari>>> GetCariList(System.DateTime LastDate, string searchString = "")
        {
            // An omitted searchString arrives as an empty string and is passed on as is.
            var sonuc = await IslemYap(() => _u.CariServis.GetCariList(LastDate, searchString));

            return sonuc;
        }


        [HttpGet("GetCariAdresList")]
        public async Task<IslemSonucu<CariAdresResult>> GetCariAdresList(System.DateTime LastDate)
        {
            var sonuc = await IslemYap(() => _u.CariServis.GetCariAdresList(LastDate));

            return sonuc;
        }


    }
}
