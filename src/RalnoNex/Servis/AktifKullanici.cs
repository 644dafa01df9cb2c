using System;
using System.Data;
using System.Security.Claims;
using Dapper;
using Microsoft.AspNetCore.Http;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    /// <summary>
    /// The user of the bearer token on the current request: Id from its claim, Kullanici the
    /// USERS row, read once per request.
    /// </summary>
    public class AktifKullanici : IAktifKullanici
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDbConnection _db;
        private Kullanici _kullanici;

        public AktifKullanici(IHttpContextAccessor httpContextAccessor, IDbConnection db)
        {
            _httpContextAccessor = httpContextAccessor;
            _db = db;
        }

        public string Id => _httpContextAccessor.HttpContext?.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;

        public Kullanici Kullanici => _kullanici ??= Id == null ? null :
            _db.QueryFirstOrDefault<Kullanici>("SELECT ID, USERCODE, PASSWORD, DESCRIPTION, ADMIN, AKTIF FROM USERS WHERE ID = @Id", new { Id = Convert.ToInt32(Id) });
    }
}
