/*
 * Signs a user in by user code: it loads the matching USERS row, checks it, and on success returns
 * that row together with a token made by the injected JwtTokenServis.
 */
using System.Data;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class KullaniciServis : IServis
    {
        private readonly IDbConnection _db;
        private readonly JwtTokenServis _jwtTokenServis;

        public KullaniciServis(IDbConnection db, JwtTokenServis jwtTokenServis)
        {
            _db = db;
            _jwtTokenServis = jwtTokenServis;
        }

        public (Enums.SignInResult, Kullanici, string) Login(string kod, string sifre)
        {
            var kullanici = _db.QueryFirstOrDefault<Kullanici>(
                "SELECT ID, USERCODE, PASSWORD, DESCRIPTION, ADMIN, AKTIF FROM USERS WHERE USERCODE = @kod", new { kod });

            // The checks run in a fixed order, so a missing user is reported before a wrong
            // password and an inactive account only after the password matched; each failure
            // returns null for both the user and the token.
            if (kullanici == null)
                return (Enums.SignInResult.UserNotFound, null, null);
            if (kullanici.PASSWORD != sifre)
                return (Enums.SignInResult.WrongPassword, null, null);
            if (!kullanici.AKTIF)
                return (Enums.SignInResult.UserNotActive, null, null);

            return (Enums.SignInResult.Success, kullanici, _jwtTokenServis.TokenOlustur(kullanici));
        }
    }
}
