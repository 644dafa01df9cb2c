using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Dapper;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalnoNex.Tests
{
    /// <summary>
    /// The real program on the test database (RALNONEX_TEST_DB, default ralnonex_test), which
    /// db/kur.sh builds from the schema.
    /// </summary>
    public class ApiFabrikasi : WebApplicationFactory<Program>
    {
        public static readonly string Baglanti = "Host=127.0.0.1;Port=5432;Username=ralnonex;Password=ralnonex;Database="
            + (Environment.GetEnvironmentVariable("RALNONEX_TEST_DB") ?? "ralnonex_test");

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:RalnoNex", Baglanti);
        }
    }

    /// <summary>
    /// Each test starts on empty tables and adds its own rows.
    /// </summary>
    public abstract class TestTemel : IClassFixture<ApiFabrikasi>, IDisposable
    {
        protected readonly HttpClient Istemci;
        protected readonly NpgsqlConnection Db = new NpgsqlConnection(ApiFabrikasi.Baglanti);

        protected TestTemel(ApiFabrikasi fabrika)
        {
            Istemci = fabrika.CreateClient();
            var tablolar = Db.Query<string>("SELECT tablename FROM pg_tables WHERE schemaname = 'public'");
            Db.Execute($"TRUNCATE {string.Join(", ", tablolar)} RESTART IDENTITY");
        }

        /// <summary>
        /// Inserts one row whose columns are the object's properties and returns its ID.
        /// </summary>
        protected int Ekle(string tablo, object satir)
        {
            var kolonlar = satir.GetType().GetProperties().Select(p => p.Name).ToList();
            return Db.ExecuteScalar<int>(
                $"INSERT INTO {tablo} ({string.Join(", ", kolonlar)}) VALUES ({string.Join(", ", kolonlar.Select(k => "@" + k))}) RETURNING ID", satir);
        }

        /// <summary>
        /// Adds a user, signs in as it and sends its token with every later request.
        /// </summary>
        protected async Task<int> GirisYap(int admin = 1)
        {
            var id = Ekle("USERS", new { USERCODE = "test", PASSWORD = "1234", ADMIN = admin, AKTIF = 1 });
            var cevap = await Istemci.PostAsJsonAsync("api/kullanici/Giris", new { Kod = "test", Sifre = "1234" });
            var token = (string)JsonNode.Parse(await cevap.Content.ReadAsStringAsync())["token"];
            Istemci.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return id;
        }

        protected async Task<JsonNode> Getir(string url)
        {
            return await Gonder(HttpMethod.Get, url);
        }

        /// <summary>
        /// Sends the request, expects a success status and returns the parsed answer.
        /// </summary>
        protected async Task<JsonNode> Gonder(HttpMethod yontem, string url, object govde = null)
        {
            var istek = new HttpRequestMessage(yontem, url) { Content = govde as HttpContent ?? (govde == null ? null : JsonContent.Create(govde)) };
            var cevap = await Istemci.SendAsync(istek);
            var metin = await cevap.Content.ReadAsStringAsync();
            Assert.True(cevap.IsSuccessStatusCode, $"{(int)cevap.StatusCode} {metin}");
            return JsonNode.Parse(metin);
        }

        public void Dispose()
        {
            Db.Dispose();
        }
    }
}
