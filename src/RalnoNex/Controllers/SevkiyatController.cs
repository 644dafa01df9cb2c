/*
 * Exposes Sevkiyat, MalToplama and related endpoints to Bearer-authenticated callers. Each one
 * forwards its arguments to a matching method on _u.SevkiyatServis through the inherited IslemYap.
 * Read endpoints return IslemSonucu<T> carrying the service result, and write endpoints return the
 * plain IslemSonucu.
 */
using System;
using System.Collections.Generic;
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
    public class SevkiyatController : RalnoNexControllerTemel
    {
        public SevkiyatController(UnitOfWork u) : base(u)
        {

        }

        /// <summary>
        /// siparisGrupTipi is optional and reaches the service as null when left out, while an
        /// omitted maltoplamaUserId binds as 0.
        /// </summary>
        [HttpGet("GetSevkiyatList")]
        public async Task<IslemSonucu<SevkiyatList>> GetSevkiyatList(string belgeId, int maltoplamaUserId,int? siparisGrupTipi)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.GetSevkiyatList(belgeId, maltoplamaUserId, siparisGrupTipi));
            return result;
        }


        [HttpDelete("SevkiyatSil")]
        public async Task<IslemSonucu> SevkiyatSil(int Id, string formAdi, string belgeKodu)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.SevkiyatSil(Id, formAdi, belgeKodu));
            return result;
        }

        [HttpPost("SevkiyatEkleGuncelle")]
        public async Task<IslemSonucu> SevkiyatEkleGuncelle(SevkiyatKayitRequest param)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.SevkiyatEkleGuncelle(param));
            return result;
        }

        /// <summary>
        /// The three ints are simple types, so this POST reads them from the query string and sends
        /// no body, as in
        /// api/Sevkiyat/SevkiyatDurumGuncelle?belgeId=12&amp;durum=2&amp;islemTipi=1.
        /// </summary>
        [HttpPost("SevkiyatDurumGuncelle")]
        public async Task<IslemSonucu> SevkiyatDurumGuncelle(int belgeId, int durum, int islemTipi)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.SevkiyatDurumGuncelle(belgeId, durum, islemTipi));
            return result;
        }

        /// <summary>
        /// The payload is a List&lt;MasrafTipi&gt; wrapped in IslemSonucu. dagilimsekli is the only
        /// optional filter, and recordcount and id are passed to the service as given.
        /// </summary>
        [HttpGet("GetMasrafTipList")]
        public async Task<IslemSonucu<List<MasrafTipi>>> GetMasrafTipList(int recordcount, int id, string masrafadi, string grupadi, int? dagilimsekli)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.GetMasrafTipList(recordcount, id, masrafadi, grupadi, dagilimsekli));
            return result;
        }

        /// <summary>
        /// All eight values come from the query string. miktar is a double, so a fractional amount
        /// is written with a dot, as in miktar=2.5.
        /// </summary>
        [HttpGet("GetMalToplamaMiktarKontrol")]
        public async Task<IslemSonucu<MiktarKontrolResult>> GetMalToplamaMiktarKontrol(int talepid, int stokid, int subeid, double miktar, int birimid, int fiyattipid, int nedenid, int eksikurunkontrol)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.GetMalToplamaMiktarKontrol(talepid, stokid, subeid, miktar, birimid, fiyattipid, nedenid, eksikurunkontrol));
            return result;
        }

        /// <summary>
        /// id is bound from the query string despite the POST verb.
        /// </summary>
        [HttpPost("MalToplamaTarihUpdate")]
        public async Task<IslemSonucu> MalToplamaTarihUpdate(int id)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.MalToplamaTarihUpdate(id));
            return result;
        }

        /// <summary>
        /// Complex request types such as MalToplamaRequest, MikroUpdateRequest and DepoFisDetay are
        /// read from the JSON body, here and in the next two actions.
        /// </summary>
        [HttpPost("MalToplamaUpdate")]
        public async Task<IslemSonucu> MalToplamaUpdate(MalToplamaRequest malToplamaRequest)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.MalToplamaUpdate(malToplamaRequest));
            return result;
        }

        [HttpPost("MikroUpdate")]
        public async Task<IslemSonucu> MikroUpdate(MikroUpdateRequest request)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.MikroUpdate(request));
            return result;
        }

        [HttpPost("DepoFisDetayInsert")]
        public async Task<IslemSonucu> DepoFisDetayInsert(DepoFisDetay param)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.DepoFisDetayInsert(param));
            return result;
        }

        /// <summary>
        /// This POST returns data: the UrunSevkMukerrerRequest body is passed to the service, and
        /// its UrunSevkMukerrerResponse comes back inside IslemSonucu&lt;T&gt;.
        /// </summary>
        [HttpPost("UrunSevkiyatMukerrerKontrol")]
        public async Task<IslemSonucu<UrunSevkMukerrerResponse>> UrunSevkiyatMukerrerKontrol(UrunSevkMukerrerRequest param)
        {
            var result = await IslemYap(() => _u.SevkiyatServis.UrunSevkiyatMukerrerKontrol(param));
            return result;
        }
    }
}
