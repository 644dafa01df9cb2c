/*
 * Serves the Siparis and OnlineSiparis lists by belgeId and accepts their Karsilama updates for
 * Bearer-authenticated callers. Each call is routed through the inherited IslemYap into
 * _u.SatisServis.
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
    public class SatisController : RalnoNexControllerTemel
    {
        public SatisController(UnitOfWork u) : base(u)
        {

        }

        /// <summary>
        /// belgeId is read from the query string, as in api/Satis/GetSiparisList?belgeId=5.
        /// </summary>
        [HttpGet("GetSiparisList")]
        public async Task<IslemSonucu<SatisSiparisList>> GetSiparisList(int belgeId)
        {
            var result = await IslemYap(() => _u.SatisServis.GetSiparisList(belgeId));
            return result;
        }

        /// <summary>
        /// The JSON body is read into SatisSiparisKarsilamaKayitRequest. The online variant below
        /// takes the same request type but forwards it to a different service method, so the client
        /// picks the path by choosing the endpoint, not by setting a field.
        /// </summary>
        [HttpPost("SatisSiparisKarsilamaGuncelle")]
        public async Task<IslemSonucu> SatisSiparisKarsilamaGuncelle(SatisSiparisKarsilamaKayitRequest param)
        {
            var result = await IslemYap(() => _u.SatisServis.SatisSiparisKarsilamaGuncelle(param));
            return result;
        }


        [HttpGet("GetOnlineSiparisList")]
        public async Task<IslemSonucu<OnlineSatisSiparisList>> GetOnlineSiparisList(int belgeId)
        {
            var result = await IslemYap(() => _u.SatisServis.GetOnlineSiparisList(belgeId));
            return result;
        }

        [HttpPost("OnlineSatisSiparisKarsilamaGuncelle")]
        public async Task<IslemSonucu> OnlineSatisSiparisKarsilamaGuncelle(SatisSiparisKarsilamaKayitRequest param)
        {
            var result = await IslemYap(() => _u.SatisServis.OnlineSatisSiparisKarsilamaGuncelle(param));
            return result;
        }
    }
}
