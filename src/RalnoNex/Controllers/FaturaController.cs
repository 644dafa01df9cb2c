/*
 * Exposes invoice-related HTTP endpoints under api/Fatura: list and detail queries, add-or-update
 * posts, and deletes for invoice requests, invoices, order-linked documents and pre-records. Each
 * action builds a lambda over one FaturaServis method reached through _u, hands it to IslemYap
 * from the base controller, and returns the resulting IslemSonucu as is, so filtering, validation
 * and persistence live in the service. Every endpoint requires a Bearer-authenticated caller; GET
 * and DELETE arguments bind from the query string, while POST parameters bind from the request
 * body.
 */
using System.Threading.Tasks;
using RalnoNex.Entities;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RalnoNex.Controllers
{
    [Authorize(AuthenticationSchemes = "Bearer")]
    [Route("api/[controller]")]
    [ApiController]
    public class FaturaController : RalnoNexControllerTemel
    {
        public FaturaController(UnitOfWork u) : base(u)
        { }

        #region FaturaTalep

        [HttpGet("GetFaturaTalepList")]
        public async Task<IslemSonucu<FaturaTalepResult>> GetFaturaTalepList(int? ID, System.DateTime? IlkTarih, System.DateTime? SonTarih, int? DepoID, int? FatType, int? Durumu, int? CariID, string BelgeKodu)
        {
            // The nullable filters are forwarded by position, so this call must keep the service's
            // parameter order; a filter left out of the query reaches the service as null.
            var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaTalepList(ID, IlkTarih, SonTarih, DepoID, FatType, Durumu,CariID, BelgeKodu));
            return sonuc;
        }

        [HttpGet("GetFaturaTalepDetayList")]
        public async Task<IslemSonucu<FaturaTalepDetayResult>> GetFaturaTalepDetayList(int BelgeID)
        {
            var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaTalepDetayList(BelgeID));
            return sonuc;
        }

        [HttpDelete("FaturaTalepSil")]
        public async Task<IslemSonucu> FaturaTalepSil(int Id, string formAdi, string belgeKodu)
        {
            // Besides the Id, a form name and a document code are forwarded; how they are used is
            // up to the service.
            var sonuc = await IslemYap(() => _u.FaturaServis.FaturaTalepSil(Id, formAdi, belgeKodu));
            return sonuc;
        }

        [HttpPost("FaturaTalepEkleGuncelle")]
        public async Task<IslemSonucu> FaturaTalepEkleGuncelle(FaturaTalepKayitRequest param)
        {
            // Under [ApiController], param binds from the JSON body, and an invalid model state
            // produces a 400 response before this method runs.
            var sonuc = await IslemYap(() => _u.FaturaServis.FaturaTalepEkleGuncelle(param));
            return sonuc;
        }

        

        #endregion

        #region Fatura

        [HttpGet("GetFaturaList")]
        public async Task<IslemSonucu<FaturaResult>> GetFaturaList(int? ID, System.DateTime? IlkTarih, System.DateTime? SonTarih, int? DepoID, int? HareketTipId, int? CariID, string BelgeKodu)
        {
             var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaList(ID, IlkTarih, SonTarih, DepoID, HareketTipId, CariID, BelgeKodu));
            return sonuc;
        }

        [HttpGet("GetFaturaDetayList")]
        public async Task<IslemSonucu<FaturaDetayResult>> GetFaturaDetayList(int BelgeID)
        {
            var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaDetayList(BelgeID));
            return sonuc;
        }

        #endregion


        #region Sipariş Detay

        [HttpGet("GetFaturaSiparisMain")]
        public async Task<IslemSonucu<FaturaResult>> GetFaturaSiparisMain(int ID)
        {
            // Returns the same FaturaResult type as GetFaturaList, but looked up by a single
            // non-nullable ID.
            var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaSiparisMain(ID));
            return sonuc;
        }

        [HttpGet("GetFaturaSiparisDetay")]
        public async Task<IslemSonucu<FaturaDetayResult>> GetFaturaSiparisDetay(int BelgeID)
        {
            var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaSiparisDetay(BelgeID));
            return sonuc;
        }

        #endregion 

        [HttpDelete("FaturaSil")]
        public async Task<IslemSonucu> FaturaSil(int Id, string formAdi, string belgeKodu)
        {
            var sonuc = await IslemYap(() => _u.FaturaServis.FaturaSil(Id, formAdi, belgeKodu));
            return sonuc;
          
        }

       [HttpPost("FaturaEkleGuncelle")]
       public async Task<IslemSonucu> FaturaEkleGuncelle(FaturaKayitRequest param)
       {
           var sonuc = await IslemYap(() => _u.FaturaServis.FaturaEkleGuncelle(param));
           return sonuc;
            
        }

      [HttpGet("GetFaturaMainOnKayitBrowse")]
      public async Task<IslemSonucu<FaturaOnKayitResult>> GetFaturaMainOnKayitBrowse(int Id, int DepoID, string BelgeKodu, System.DateTime BelgeTarihi, string DepoAdi, string CariKodu, string CariAdi, string Aciklama, decimal ToplamTutar)
      {
          // Unlike the list filters, every value-type parameter here (DepoID, BelgeTarihi,
          // ToplamTutar) is non-nullable, so these cannot carry null the way the list endpoints'
          // filters can.
          var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaMainOnKayitBrowse(Id,DepoID,BelgeKodu,BelgeTarihi,DepoAdi,CariKodu, CariAdi,Aciklama,ToplamTutar));
          return sonuc;
      }

      [HttpGet("GetFaturaMainOnKayitReport")]
      public async Task<IslemSonucu<FaturaOnKayitRaporResult>> GetFaturaMainOnKayitReport( int? DepoID, int? CariID,  System.DateTime? IlkTarih,  System.DateTime? SonTarih, int DURUM)
      {
          // DURUM is the one non-nullable filter; the depot, account and date range may each be
          // null.
          var sonuc = await IslemYap(() => _u.FaturaServis.GetFaturaMainOnKayitReport(DepoID, CariID, IlkTarih, SonTarih, DURUM));
          return sonuc;
      }

      [HttpPost("FaturaOnKayitEkleGuncelle")]
      public async Task<IslemSonucu> FaturaOnKayitEkleGuncelle(FaturaOnKayitRequest param)
      {
          var sonuc = await IslemYap(() => _u.FaturaServis.FaturaOnKayitEkleGuncelle(param));
          return sonuc;

      }

      [HttpDelete("FaturaOnkayitSil")]
      public async Task<IslemSonucu> FaturaOnkayitSil(int Id)
      {
          // Only the Id is forwarded, unlike the other delete endpoints, which also pass a form
          // name and a document code.
          var sonuc = await IslemYap(() => _u.FaturaServis.FaturaOnkayitSil(Id));
          return sonuc;

      }
    }
}
