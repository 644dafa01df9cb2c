/*
 * Exposes HTTP endpoints under api/SevkiyatKabul that read, update and delete records through the
 * SevkiyatKabulServis reached via the UnitOfWork. Each action hands a lambda to the inherited
 * IslemYap helper, which runs the service call and yields an IslemSonucu wrapper that the action
 * awaits and returns. The controller keeps no state of its own besides the UnitOfWork given to the
 * base class, and every route requires a JWT bearer token.
 */
using System.Threading.Tasks;
using RalnoNex.Entities;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RalnoNex.Controllers
{
    /// <summary>
    /// The [controller] token resolves to SevkiyatKabul, so GetDepoFisBrowse answers at
    /// api/SevkiyatKabul/GetDepoFisBrowse; requests without a valid bearer token are rejected
    /// before any action runs.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
    public class SevkiyatKabulController : RalnoNexControllerTemel
    {
        /// <summary>
        /// The UnitOfWork goes straight to the base constructor, and the actions reach their
        /// service through _u; the body adds nothing.
        /// </summary>
        public SevkiyatKabulController(UnitOfWork u) : base(u)
        {

        }

        [HttpGet("GetSevkiyatKabulList")]
        public async Task<IslemSonucu<SevkiyatKabulList>> GetSevkiyatKabulList(string belgeIds)
        {
            // The controller does not parse belgeIds; the raw string goes to the service
            // unchanged.
            return await IslemYap<SevkiyatKabulList>(() =>
            {
                return _u.SevkiyatKabulServis.GetSevkiyatKabulList(belgeIds);
            });            
        }

        /// <summary>
        /// Under ApiController these simple parameters bind from the query string, so an omitted id
        /// arrives as 0 while omitted nullable filters arrive as null.
        /// </summary>
        [HttpGet("GetDepoFisBrowse")]
        public async Task<IslemSonucu<DepoFisBrowseResult>> GetDepoFisBrowse(int id, string belgeKodu, System.DateTime? tarih, string cikisDepoAdi, string girisDepoAdi, int? cikisDepoId, int? girisDepoId, int? hareketTipId, int? malToplamaUserId, int? notGirisDepoId)
        {
            return await IslemYap<DepoFisBrowseResult>(() =>
            {
                return _u.SevkiyatKabulServis.GetDepoFisBrowse(id, belgeKodu, tarih, cikisDepoAdi, girisDepoAdi, cikisDepoId, girisDepoId, hareketTipId, malToplamaUserId, notGirisDepoId);
            });
        }

        /// <summary>
        /// Takes the same parameter list as GetDepoFisBrowse but calls GetDepoKabulFisBrowse, so
        /// the two endpoints differ only in which service method builds the result.
        /// </summary>
        [HttpGet("GetDepoKabulFisBrowse")]
        public async Task<IslemSonucu<DepoFisBrowseResult>> GetDepoKabulFisBrowse(int id, string belgeKodu, System.DateTime? tarih, string cikisDepoAdi, string girisDepoAdi, int? cikisDepoId, int? girisDepoId, int? hareketTipId, int? malToplamaUserId, int? notGirisDepoId)
        {
            return await IslemYap<DepoFisBrowseResult>(() =>
            {
                return _u.SevkiyatKabulServis.GetDepoKabulFisBrowse(id, belgeKodu, tarih, cikisDepoAdi, girisDepoAdi, cikisDepoId, girisDepoId, hareketTipId, malToplamaUserId, notGirisDepoId);
            });
        }

        [HttpGet("GetDepoFisTopluDetayBrowse")]
        public async Task<IslemSonucu<DepoFisDetayTopluBrowse>> GetDepoFisTopluDetayBrowse(string belgeIds, string barkod, string stokAdi)
        {
            return await IslemYap<DepoFisDetayTopluBrowse>(() =>
            {
                return _u.SevkiyatKabulServis.GetDepoFisTopluDetayBrowse(belgeIds, barkod, stokAdi);
            });
        }


        /// <summary>
        /// Because this is an ApiController action, the complex SevkiyatKabulKayitRequest is bound
        /// from the JSON body.
        /// </summary>
        [HttpPost("SevkiyatKabulGuncelle")]
        public async Task<IslemSonucu> SevkiyatKabulGuncelle(SevkiyatKabulKayitRequest param)
        {
            return await IslemYap(() =>
            {
                return _u.SevkiyatKabulServis.SevkiyatKabulGuncelle(param);
            });
        }

        /// <summary>
        /// belgeIds comes from the query string of the DELETE request and is passed on as is.
        /// </summary>
        [HttpDelete("SevkiyatKabulSil")]
        public async Task<IslemSonucu> SevkiyatKabulSil(string belgeIds)
        {
            return await IslemYap(() =>
            {
                return _u.SevkiyatKabulServis.SevkiyatKabulSil(belgeIds);
            }); 
        }
    }
}
