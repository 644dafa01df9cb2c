/*
 * Exposes Sayim records to Bearer-authenticated callers through list, group list, browse and
 * detail-browse queries, plus delete, add-or-update and a group-based create. Every action wraps a
 * call on _u.SayimServis in the inherited IslemYap and returns its IslemSonucu.
 */
using System;
using System.Threading.Tasks;
using RalnoNex.Entities;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace RalnoNex.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class SayimController : RalnoNexControllerTemel
    {
        public SayimController(UnitOfWork u) : base(u)
        {

        }

        /// <summary>
        /// belgeId is a string here, unlike the int belgeId taken by GetSayimDetayBrowse, and is
        /// forwarded to the service without conversion.
        /// </summary>
        [HttpGet("GetSayimList")]
        public async Task<IslemSonucu<SayimList>> GetSayimList(string belgeId)
        {
            var result = await IslemYap(() => _u.SayimServis.GetSayimList(belgeId));
            return result;
        }

        [HttpGet("GetSayimGrupList")]
        public async Task<IslemSonucu<SayimGrupResult>> GetSayimGrupList()
        {
            var result = await IslemYap(() => _u.SayimServis.GetSayimGrupList());
            return result;
        }

        /// <summary>
        /// tarih may be omitted and then reaches the service as null, while depoId is a
        /// non-nullable int that binds as 0 when absent.
        /// </summary>
        [HttpGet("GetSayimBrowse")]
        public async Task<IslemSonucu<SayimBrowseResult>> GetSayimBrowse(string belgeKodu, DateTime? tarih, int depoId)
        {
            var result = await IslemYap(() => _u.SayimServis.GetSayimBrowse(belgeKodu, tarih, depoId));
            return result;
        }

        [HttpGet("GetSayimDetayBrowse")]
        public async Task<IslemSonucu<SayimDetayBrowseResult>> GetSayimDetayBrowse(int belgeId, string stokKodu, string stokAdi)
        {
            var result = await IslemYap(() => _u.SayimServis.GetSayimDetayBrowse(belgeId, stokKodu, stokAdi));
            return result;
        }

        [HttpDelete("SayimSil")]
        public async Task<IslemSonucu> SayimSil(int Id, string formAdi, string belgeKodu)
        {
            var result = await IslemYap(() => _u.SayimServis.SayimSil(Id, formAdi, belgeKodu));
            return result;
        }

        [HttpPost("SayimEkleGuncelle")]
        public async Task<IslemSonucu> SayimEkleGuncelle(SayimKayitRequest param)
        {
            var result = await IslemYap(() => _u.SayimServis.SayimEkleGuncelle(param));
            return result;
        }

        /// <summary>
        /// Although this is a POST, grupId and depoId are simple types, so [ApiController] binds
        /// them from the query string rather than the body.
        /// </summary>
        [HttpPost("GrupSayimOlustur")]
        public async Task<IslemSonucu> GrupSayimOlustur(int grupId, int depoId)
        {
            var result = await IslemYap(() => _u.SayimServis.GrupSayimOlustur(grupId, depoId));
            return result;
        }
    }
}
