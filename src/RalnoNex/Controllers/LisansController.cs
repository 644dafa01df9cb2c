/*
 * Forwards the Kayit and Login requests to an external SOAP service whose address comes from
 * configuration, building a fresh BasicHttpBinding client on each call. Both actions allow
 * anonymous access and are hidden from API description. Each returns the client call's result
 * through Ok, or the caught exception through BadRequest.
 */
using RalnoNex.Servis;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using System.ServiceModel;
using ServiceReference1;

namespace RalnoNex.Controllers
{
    /// <summary>
    /// Routes resolve under api/kullanici/Lisans, for example POST api/kullanici/Lisans/Kayit. The
    /// class carries no Authorize attribute of its own.
    /// </summary>
    [Route("api/kullanici/[controller]")]
    [ApiController]
    public class LisansController : ControllerBase
    {

        private readonly UnitOfWork U;
        private readonly IConfiguration _config;

        public LisansController(UnitOfWork u, IConfiguration config)
        {
            U = u;
            _config = config;
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [AllowAnonymous]
        [HttpPost("Kayit")]
        public IActionResult Kayit([FromBody] CepLisansKayitRequest request)
        {
            BasicHttpBinding basicBinding = new BasicHttpBinding();
            // The Uri is built before the try block, so a missing or malformed
            // Ayarlar:CepLisansServisAdresi setting throws out of the action instead of producing
            // the BadRequest below.
            EndpointAddress endPointAddres = new EndpointAddress(new Uri(_config["Ayarlar:CepLisansServisAdresi"]));
            try
            {
                var servis = new WebLisansServiceSoapClient(basicBinding, endPointAddres);
                // A request whose Body is null fails here, inside the try, and is returned as a
                // 400 carrying the exception.
                var inst = servis.CepLisansKayitAsync(request.Body.Sifre, request.Body.LisansKodu, request.Body.FirmaAdi, request.Body.Yetkili, request.Body.Imei, request.Body.CihazAdi);
                return Ok(inst);
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [AllowAnonymous]
        [HttpGet("Login")]
        public IActionResult Login(string sifre, string lisansKodu, string imei)
        {
            BasicHttpBinding basicBinding = new BasicHttpBinding();
            EndpointAddress endPointAddres = new EndpointAddress(new Uri(_config["Ayarlar:CepLisansServisAdresi"]));
            try
            {
                var servis = new WebLisansServiceSoapClient(basicBinding, endPointAddres);
                var inst = servis.CepLisansLoginAsync(sifre, lisansKodu, imei);
                return Ok(inst);
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }
    }
}
