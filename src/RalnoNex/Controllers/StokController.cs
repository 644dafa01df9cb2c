/*
 * Exposes stock endpoints over HTTP. Each action takes its arguments from the query string or the
 * request body and passes them to a `StokServis` method on the shared `UnitOfWork`. It wraps that
 * call in a lambda for the inherited `IslemYap` and returns the resulting `IslemSonucu` unchanged.
 * The controller keeps no state of its own, and no action depends on another having been called
 * first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalnoNex.Entities;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RalnoNex.Controllers
{
    /// <summary>
    /// The `[controller]` token resolves to `Stok`, so each action is reached at `api/Stok/` plus
    /// its own template, e.g. `api/Stok/GetStokList`. Every action needs a caller authenticated
    /// with the Bearer scheme.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class StokController : RalnoNexControllerTemel
    {
        /// <summary>
        /// The `UnitOfWork` is handed to the base class, and the actions reach it as `_u`.
        /// </summary>
        public StokController(UnitOfWork u)
            : base(u)
        {
            
        }
        [HttpGet("GetStokList")]
        public async Task<IslemSonucu<StokResult>> GetStokList(int PageNumber, int SubeID, int? FiyatTipID, DateTime LastDate, string StokIds = "")
        {
            // Passing a lambda, rather than the service call's result, lets `IslemYap` decide when
            // the call runs. The two trailing nulls fill service parameters this endpoint does not
            // expose. An omitted `FiyatTipID` reaches the service as null, and an omitted
            // `StokIds` as an empty string.
            var sonuc = await IslemYap(() => _u.StokServis.GetStokList(PageNumber, SubeID, FiyatTipID, LastDate, StokIds, null, null));
            return sonuc;
        }
        /// <summary>
        /// This calls `GetDepoStokBakiye` and returns a `Bakiye`. The `GetStokDepoBakiye` action
        /// further down calls a different service method and returns a `StokBakiye`; both take the
        /// depot id first and the stock id second.
        /// </summary>
        [HttpGet("GetDepoStokBakiye")]
        public async Task<IslemSonucu<Bakiye>> GetDepoStokBakiye(int DepoId, int StokId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetDepoStokBakiye(DepoId, StokId));
            return sonuc;
        }
        [HttpGet("GetStokSilinenList")]
        public async Task<IslemSonucu<StokDeletedList>> GetStokSilinenList(DateTime LastDate)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokSilinenList(LastDate));
            return sonuc;
        }
        /// <summary>
        /// The whole JSON body binds to this list, and it is passed to the service as received.
        /// </summary>
        [HttpPost("GetStokKontrolList")]
        public async Task<IslemSonucu<StokKontrolList>> GetStokKontrolList([FromBody] List<StokKontrolItem> stoklar)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokKontrolList(stoklar));
            return sonuc;
        }
        /// <summary>
        /// Here `subeId` is a plain int. `GetCariStokList` below takes a nullable `SubeId`, so only
        /// that endpoint can reach its service without a branch id.
        /// </summary>
        [HttpGet("GetStokFiyatList")]
        public async Task<IslemSonucu<StokFiyatResult>> GetStokFiyatList(int PageNumber, DateTime LastDate, int subeId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokFiyatList(PageNumber, LastDate, subeId));
            return sonuc;
        }
        [HttpGet("GetSatinalmaFiyatList")]
        public async Task<IslemSonucu<SatinalmaFiyatResult>> GetSatinalmaFiyatList(int subeId, int depoId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetSatinalmaFiyatList(subeId, depoId));
            return sonuc;
        }
        [HttpGet("GetCariStokList")]
        public async Task<IslemSonucu<CariStokResult>> GetCariStokList(int PageNumber, DateTime LastDate, int? SubeId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetCariStokList(PageNumber, LastDate, SubeId));
            return sonuc;
        }
        [HttpGet("GetBirimList")]
        public async Task<IslemSonucu<BirimResult>> GetBirimList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetBirimList());
            return sonuc;
        }
        [HttpGet("GetDepartmanList")]
        public async Task<IslemSonucu<DepartmanResult>> GetDepartmanList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetDepartmanList());
            return sonuc;
        }
        [HttpGet("GetHolList")]
        public async Task<IslemSonucu<HolResult>> GetHolList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetHolList());
            return sonuc;
        }
        [HttpGet("GetUniteList")]
        public async Task<IslemSonucu<UniteResult>> GetUniteList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetUniteList());
            return sonuc;
        }
        [HttpGet("GetBarkodEtiketList")]
        public async Task<IslemSonucu<BarkodEtiketResult>> GetBarkodEtiketList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetBarkodEtiketList());
            return sonuc;
        }
        /// <summary>
        /// `isSube` and `subeId` come from the query string and `request` from the body, so a
        /// caller must send both parts in one POST.
        /// </summary>
        [HttpPost("BarkodBas")]
        public async Task<IslemSonucu> BarkodBas([FromQuery] bool isSube, [FromQuery] int subeId, [FromBody]BarkodBasimRequest request)
        {
            var sonuc = await IslemYap(() => _u.StokServis.BarkodBas(isSube, subeId, request));
            return sonuc;
        }
        /// <summary>
        /// Although this is a POST, every parameter is a simple type, so under `[ApiController]`
        /// they bind from the query string rather than the body. An omitted `reyonId` arrives as
        /// null.
        /// </summary>
        [HttpPost("StokKaydet")]
        public async Task<IslemSonucu> StokKaydet(string barkod, string stokAdi, int kdvId, int departman, int birimId, double aFiyat, double sFiyat, int? reyonId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.StokKaydet(barkod, stokAdi, kdvId, departman, birimId, aFiyat, sFiyat, reyonId));
            return sonuc;
        }
        /// <summary>
        /// Like `StokKaydet`, this and the other assignment and update POSTs down to
        /// `StokFiyatUpdate` take only simple types, so all their values come from the query
        /// string.
        /// </summary>
        [HttpPost("HolUniteAtama")]
        public async Task<IslemSonucu> HolUniteAtama(int subeId, int stokId, int holId, int uniteId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.HolUniteAtama(subeId, stokId, holId, uniteId));
            return sonuc;
        }
        [HttpPost("GramajMenseiAtama")]
        public async Task<IslemSonucu> GramajMenseiAtama(int stokId, string stokAdi, double gramaj, int gramajTipi, string mensei)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GramajMenseiAtama(stokId, stokAdi, gramaj, gramajTipi, mensei));
            return sonuc;
        }
        [HttpPost("KoliBarkoduAtama")]
        public async Task<IslemSonucu> KoliBarkoduAtama(int stokId, int birimIndex, double birimCarpan, int birimId, string barkod)
        {
            var sonuc = await IslemYap(() => _u.StokServis.KoliBarkoduAtama(stokId, birimIndex, birimCarpan, birimId, barkod));
            return sonuc;
        }
        [HttpPost("StokFiyatUpdate")]
        public async Task<IslemSonucu> StokFiyatUpdate(int depoId, int stokId, double fiyat, int fiyatTipId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.StokFiyatUpdate(depoId, stokId, fiyat, fiyatTipId));
            return sonuc;
        }
        [HttpGet("UrunInceleme")]
        public async Task<IslemSonucu<UrunIncelemeResult>> UrunInceleme(int stokId, int depoId, int subeId)
        {
            var sonuc = await IslemYap(() => _u.StokServis.UrunInceleme(stokId, depoId, subeId));
            return sonuc;
        }
        /// <summary>
        /// This takes no input and returns a single string result.
        /// </summary>
        [HttpGet("GramajOku")]
        public async Task<IslemSonucu<string>> GramajOku()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GramajOku());
            return sonuc;
        }
        /// <summary>
        /// The route template `ReyonList` differs from the service method `GetReyonList` it calls;
        /// the id, code and name filters are passed through unchanged.
        /// </summary>
        [HttpGet("ReyonList")]
        public async Task<IslemSonucu<ReyonResult>> ReyonList(int id, string reyonKodu, string reyonAdi)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetReyonList(id, reyonKodu, reyonAdi));
            return sonuc;
        }
        [HttpGet("GetStokUpdateList")]
        public async Task<IslemSonucu<StokUpdatedList>> GetStokUpdateList(DateTime LastDate)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokUpdateList(LastDate));
            return sonuc;
        }
        /// <summary>
        /// The result is a plain list of `StokGrupItem`, not a dedicated result type like most
        /// other list endpoints here.
        /// </summary>
        [HttpGet("GetStokGrupList")]
        public async Task<IslemSonucu<List<StokGrupItem>>> GetStokGrupList()
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokGrupList());
            return sonuc;
        }
        [HttpGet("GetStokDepoBakiye")]
        public async Task<IslemSonucu<StokBakiye>> GetStokDepoBakiye(int depoid, int stokid)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokDepoBakiye(depoid, stokid));
            return sonuc;
        }
        /// <summary>
        /// `request` has no `[FromBody]` attribute. If `StokBakiyeRequest` is a complex type,
        /// `[ApiController]` still binds it from the JSON body, unlike the simple-typed POSTs
        /// above.
        /// </summary>
        [HttpPost("GetStokTopluBakiye")]
        public async Task<IslemSonucu<List<StokBakiyeInfo>>> GetStokTopluBakiye(StokBakiyeRequest request)
        {
            var sonuc = await IslemYap(() => _u.StokServis.GetStokTopluBakiye(request));
            return sonuc;
        }
    }
}
