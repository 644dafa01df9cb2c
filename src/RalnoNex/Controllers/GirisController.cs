/*
 * Handles login through a single anonymous POST to api/kullanici/Giris. It takes a code and
 * password from the JSON body and passes them to KullaniciServis.Login, which returns a result,
 * the user and a token.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using RalnoNex.Servis;
using RalnoNex.Entities;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using Microsoft.IdentityModel.Tokens;
using Microsoft.AspNetCore.Authorization;

namespace RalnoNex.Controllers
{
    [Route("api/kullanici/[controller]")]
    [ApiController]
    public class GirisController : ControllerBase
    {
        readonly UnitOfWork U;
        public GirisController(UnitOfWork u)
        {
            U = u;
        }

        [AllowAnonymous]
        [HttpPost]
        public IActionResult Login([FromBody]LoginRequest request)
        {
            var (sonuc, kullanici, token) = U.KullaniciServis.Login(request.Kod, request.Sifre);

            // Any result other than Success goes back as the BadRequest body; on success only the
            // user's ID and the token are returned.
            if (sonuc != Enums.SignInResult.Success)
                return BadRequest(sonuc);

            return Ok(new { kullanici.ID, token });
        }

        public class LoginRequest
        {
            public string Kod { get; set; }
            public string Sifre { get; set; }
        }
    }
}
