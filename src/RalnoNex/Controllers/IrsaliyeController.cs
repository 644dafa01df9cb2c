/*
 * Exposes Irsaliye and IrsaliyeTalep records over HTTP to Bearer-authenticated callers. Each of
 * the two record kinds has a list query, a detail query, a delete endpoint and an add-or-update
 * endpoint. Every action builds a lambda over _u.IrsaliyeServis and hands it to the inherited
 * IslemYap, so the service result reaches the client wrapped in IslemSonucu or IslemSonucu<T>
 * rather than as a bare value.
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
    /// <summary>
    /// The [controller] token resolves to Irsaliye, so the first action is reached at
    /// api/Irsaliye/GetIrsaliyeTalepList. The Bearer scheme on the class applies to every action
    /// here.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class IrsaliyeController : RalnoNexControllerTemel
    {
        public IrsaliyeController(UnitOfWork u) : base(u)
        {

        }


        /// <summary>
        /// All filters come from the query string. A nullable filter left out of the URL reaches
        /// the service as null, and the eight values are passed on in the order they are declared.
        /// </summary>
        [HttpGet("GetIrsaliyeTalepList")]
        public async Task<IslemSonucu<IrsaliyeTalepResult>> GetIrsaliyeTalepList(int? ID,
                                                                                   DateTime? IlkTarih,
                                                                                   DateTime? SonTarih,
                                                                                   int? DepoID,
                                                                                   int? IrsType,
                                                                                   int? Durumu,
                                                                                   int? CariID,
                                                                                   string BelgeKodu)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.GetIrsaliyeTalepList(ID, IlkTarih, SonTarih, DepoID, IrsType, Durumu, CariID, BelgeKodu));
            return result;
        }

        /// <summary>
        /// BelgeID is a non-nullable int, so a request that omits it binds as 0 instead of null.
        /// </summary>
        [HttpGet("GetIrsaliyeTalepDetayList")]
        public async Task<IslemSonucu<IrsaliyeTalepDetayResult>> GetIrsaliyeTalepDetayList(int BelgeID)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.GetIrsaliyeTalepDetayList(BelgeID));
            return result;
        }

        /// <summary>
        /// With [ApiController], simple parameters like Id, formAdi and belgeKodu bind from the
        /// query string, so the caller sends them in the URL of the DELETE request.
        /// </summary>
        [HttpDelete("IrsaliyeTalepSil")]
        public async Task<IslemSonucu> IrsaliyeTalepSil(int Id, string formAdi, string belgeKodu)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.IrsaliyeTalepSil(Id, formAdi, belgeKodu));
            return result;
        }

        /// <summary>
        /// With [ApiController], the complex IrsaliyeTalepKayitRequest parameter is read from the
        /// JSON request body and passed unchanged to the service.
        /// </summary>
        [HttpPost("IrsaliyeTalepEkleGuncelle")]
        public async Task<IslemSonucu> IrsaliyeTalepEkleGuncelle(IrsaliyeTalepKayitRequest param)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.IrsaliyeTalepEkleGuncelle(param));
            return result;
        }

        /// <summary>
        /// Unlike the IrsaliyeTalep list, this query filters by HareketTipId and takes no IrsType
        /// or Durumu, so it forwards seven values.
        /// </summary>
        [HttpGet("GetIrsaliyeList")]
        public async Task<IslemSonucu<IrsaliyeResult>> GetIrsaliyeList(int? ID, DateTime? IlkTarih,
                                                                                        DateTime? SonTarih,
                                                                                        int? DepoID,
                                                                                        int? HareketTipId,
                                                                                        int? CariID,

                                                                                        string BelgeKodu)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.GetIrsaliyeList(ID, IlkTarih, SonTarih, DepoID, HareketTipId, CariID, BelgeKodu));
            return result;
        }

        [HttpGet("GetIrsaliyeDetayList")]
        public async Task<IslemSonucu<IrsaliyeDetayResult>> GetIrsaliyeDetayList(int BelgeID)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.GetIrsaliyeDetayList(BelgeID));
            return result;
        }

        [HttpDelete("IrsaliyeSil")]
        public async Task<IslemSonucu> IrsaliyeSil(int Id, string formAdi, string belgeKodu)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.IrsaliyeSil(Id, formAdi, belgeKodu));
            return result;
        }

        [HttpPost("IrsaliyeEkleGuncelle")]
        public async Task<IslemSonucu> IrsaliyeEkleGuncelle(IrsaliyeKayitRequest param)
        {
            var result = await IslemYap(() => _u.IrsaliyeServis.IrsaliyeEkleGuncelle(param));
            return result;
        }
    }

}
