/*
 * Issues signed JWTs for users from the JwtSecenekleri options, whose value the constructor reads
 * once.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using RalnoNex.DTO;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class JwtTokenServis : IServis
    {
        private readonly JwtSecenekleri _secenekler;

        public JwtTokenServis(IOptions<JwtSecenekleri> secenekler)
        {
            _secenekler = secenekler.Value;
        }

        /// <summary>
        /// A token that carries the user's ID, valid for HatirlamaSuresi and signed with Secret.
        /// </summary>
        public string TokenOlustur(Kullanici kullanici)
        {
            // The signing key is the UTF-8 bytes of Secret, used with HMAC-SHA256.
            var anahtar = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_secenekler.Secret));
            // Only the NameIdentifier claim is set, with no issuer or audience, and the expiry is
            // the current UTC time plus HatirlamaSuresi.
            var token = new JwtSecurityToken(
                claims: new[] { new Claim(ClaimTypes.NameIdentifier, kullanici.ID) },
                expires: DateTime.UtcNow.Add(_secenekler.HatirlamaSuresi),
                signingCredentials: new SigningCredentials(anahtar, SecurityAlgorithms.HmacSha256));

            return new JwtSecurityTokenHandler().WriteToken(token);
        }
    }
}
