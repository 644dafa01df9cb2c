/*
 * Exposes HTTP endpoints at api/Siparis, each action forwarding its bound parameters in the same
 * order to a SiparisServis method on the UnitOfWork. The result comes back through the inherited
 * IslemYap helper as an IslemSonucu. Read endpoints return browse lists, online lists, bulk views
 * keyed by a SiparisIds string, and SiparisTalep headers and details. Write endpoints delete a
 * SiparisTalep record or add or update one. All routes need a JWT bearer token, and the controller
 * keeps no state beyond the UnitOfWork handed to the base class.
 */
using System;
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
    /// Routes resolve to api/Siparis/{action route}, and a request without a valid bearer token
    /// never reaches an action.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
    public class SiparisController : RalnoNexControllerTemel
    {
        public SiparisController(UnitOfWork u) : base(u)
        {

        }

        /// <summary>
        /// Every filter binds from the query string, and nullable ones such as CariID arrive as
        /// null when left out, so the service can tell an absent filter from 0. isKdvDahil and
        /// isAllSiparis are int? rather than bool, so callers send numbers.
        /// </summary>
        [HttpGet("GetSiparisBrowseList")]
        public async Task<IslemSonucu<SiparisResult>> GetSiparisBrowseList(
            int? ID,
            int? HareketTipId,
            string BelgeKodu,
            DateTime? Tarih,
            int? CariID,
            int? DepoID,
            int? isKdvDahil,
            string Durumu,
            string CariAdi,
            int? isAllSiparis,
            string Barkod)
        {
            return await IslemYap<SiparisResult>(() =>
            {
                // Arguments are passed by position, so their order must match the service
                // signature; swapping two int? filters such as CariID and DepoID would still
                // compile but would filter on the wrong field.
                return _u.SiparisServis.GetSiparisBrowseList(
                    ID,
                    HareketTipId,
                    BelgeKodu,
                    Tarih,
                    CariID,
                    DepoID,
                    isKdvDahil,
                    Durumu,
                    CariAdi,
                    isAllSiparis,
                    Barkod);
            });
        }

        /// <summary>
        /// toplama is a non-nullable bool, so a request that omits it binds false; subeId likewise
        /// binds 0 when absent.
        /// </summary>
        [HttpGet("OnlineSiparisBrowseList")]
        public async Task<IslemSonucu<OnlineSiparisResult>> OnlineSiparisBrowseList(
            int subeId,
            string platformTypes,
            string orderStates,
            bool toplama,
            string orderId,
            DateTime? deliveryTime,
            string customerName)
        {
            return await IslemYap<OnlineSiparisResult>(() =>
            {
                // platformTypes and orderStates go through as raw strings, and the controller does
                // no parsing of them.
                return _u.SiparisServis.OnlineSiparisBrowseList(
                  subeId,
                  platformTypes,
                  orderStates,
                  toplama,
                  orderId,
                  deliveryTime,
                  customerName);
            });
        }

        /// <summary>
        /// Takes the same SiparisIds string as GetSiparisTopluDetayBrowse but calls a different
        /// service method and returns a different response type.
        /// </summary>
        [HttpGet("GetSiparisTopluList")]
        public async Task<IslemSonucu<SiparisTopluResponse>> GetSiparisTopluList(
            string SiparisIds)
        {
            return await IslemYap<SiparisTopluResponse>(() =>
            {
                return _u.SiparisServis.GetSiparisTopluList(
                    SiparisIds);
            });
        }

        [HttpGet("GetSiparisTopluDetayBrowse")]
        public async Task<IslemSonucu<SiparisTopluDetayBrowseResponse>> GetSiparisTopluDetayBrowse(
            string SiparisIds)
        {
            return await IslemYap<SiparisTopluDetayBrowseResponse>(() =>
            {
                return _u.SiparisServis.GetSiparisTopluDetayBrowse(
                    SiparisIds);
            });
        }

        /// <summary>
        /// IlkTarih and SonTarih are separate nullable dates, so either end of the range can be
        /// left out. Durumu is int? here, unlike the string Durumu of GetSiparisBrowseList.
        /// </summary>
        [HttpGet("GetSiparisTalepList")]
        public async Task<IslemSonucu<SiparisTalepResult>> GetSiparisTalepList(
            int? ID,
            DateTime? IlkTarih,
            DateTime? SonTarih,
            int? DepoID,
            int? SipType,
            int? Durumu,
            int? CariID,
            string BelgeKodu)
        {
            return await IslemYap<SiparisTalepResult>(() =>
            {
                return _u.SiparisServis.GetSiparisTalepList(
                    ID,
                    IlkTarih,
                    SonTarih,
                    DepoID,
                    SipType,
                    Durumu,
                    CariID,
                    BelgeKodu
                    );
            });
        }

        /// <summary>
        /// BelgeID is non-nullable, so a call that omits it reaches the service with 0.
        /// </summary>
        [HttpGet("GetSiparisTalepDetayList")]
        public async Task<IslemSonucu<SiparisTalepDetayResult>> GetSiparisTalepDetayList(
            int BelgeID)
        {
            return await IslemYap<SiparisTalepDetayResult>(() =>
            {
                return _u.SiparisServis.GetSiparisTalepDetayList(BelgeID);
            });
        }

        /// <summary>
        /// Id, formAdi and belgeKodu all bind from the query string of the DELETE request and are
        /// passed unchanged.
        /// </summary>
        [HttpDelete("SiparisTalepSil")]
        public async Task<IslemSonucu> SiparisTalepSil(int Id, string formAdi, string belgeKodu)
        {
            return await IslemYap(() =>
            {
                return _u.SiparisServis.SiparisTalepSil(Id, formAdi, belgeKodu);
            });
        }

        /// <summary>
        /// The SiparisTalepKayitRequest binds from the JSON body and is passed whole to the
        /// service.
        /// </summary>
        [HttpPost("SiparisTalepEkleGuncelle")]
        public async Task<IslemSonucu> SiparisTalepEkleGuncelle(SiparisTalepKayitRequest param)
        {
            return await IslemYap(() =>
            {
                return _u.SiparisServis.SiparisTalepEkleGuncelle(param);
            });
        }
    }
}
