/*
 * Tests login and the CARI list endpoints over HTTP. A valid login opens the list, each failed
 * login returns its own numeric reason, and a call without login gets 401. The lists filter by
 * LastDate and by a case-insensitive search over code and name.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Xunit;

namespace RalnoNex.Tests
{
    public class GirisCariTests : TestTemel
    {
        public GirisCariTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        [Fact]
        public async Task GirisTokeniCariListesiniAcar()
        {
            await GirisYap();
            Ekle("CARI", new { CARIKODU = "C001", CARIADI = "Yilmaz Gida", BAKIYE = 150.5, CHANGEDATE = new DateTime(2024, 3, 1) });

            // Only rows changed after LastDate come back; the 2024-03-01 row passes the 2024-01-01
            // cut-off. Properties arrive as lower-case column names.
            var cevap = await Getir("api/Cari/GetCariList?LastDate=2024-01-01");

            Assert.True((bool)cevap["basarili"]);
            var cari = cevap["sonuc"].AsArray().Single();
            Assert.Equal("C001", (string)cari["carikodu"]);
            Assert.Equal(150.5, (double)cari["bakiye"]);
        }

        /// <summary>
        /// Each case pairs a login attempt with the reason expected in the 400 body: unknown code
        /// gives 1, wrong password gives 2, and an AKTIF = 0 user gives 3.
        /// </summary>
        [Theory]
        [InlineData("yok", "1234", 1)]
        [InlineData("test", "yanlis", 2)]
        [InlineData("pasif", "1234", 3)]
        public async Task GirisHatalariKendiSebebiyleDoner(string kod, string sifre, int sebep)
        {
            // There is no GirisYap here, since the login endpoint itself is under test.
            Ekle("USERS", new { USERCODE = "test", PASSWORD = "1234", AKTIF = 1 });
            Ekle("USERS", new { USERCODE = "pasif", PASSWORD = "1234", AKTIF = 0 });

            var cevap = await Istemci.PostAsJsonAsync("api/kullanici/Giris", new { Kod = kod, Sifre = sifre });

            Assert.Equal(HttpStatusCode.BadRequest, cevap.StatusCode);
            Assert.Equal(sebep.ToString(), await cevap.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task TokensizIstekReddedilir()
        {
            // No login precedes this call.
            var cevap = await Istemci.GetAsync("api/Cari/GetCariList?LastDate=2024-01-01");

            Assert.Equal(HttpStatusCode.Unauthorized, cevap.StatusCode);
        }

        [Fact]
        public async Task CariListeleriLastDateVeAramaIleSuzulur()
        {
            await GirisYap();
            // eski and its address changed before the 2024-01-01 cut-off, so both drop out of the
            // 2024 queries.
            var eski = Ekle("CARI", new { CARIKODU = "C001", CARIADI = "Eski Market", CHANGEDATE = new DateTime(2023, 12, 31) });
            var yeni = Ekle("CARI", new { CARIKODU = "C002", CARIADI = "Yeni Market", CHANGEDATE = new DateTime(2024, 2, 1) });
            Ekle("CARI", new { CARIKODU = "M003", CARIADI = "Kasap", CHANGEDATE = new DateTime(2024, 2, 1) });
            Ekle("CARIADRES", new { CARIID = eski, ADRES = "Eski adres", CHANGEDATE = new DateTime(2023, 12, 31) });
            Ekle("CARIADRES", new { CARIID = yeni, ADRES = "Yeni adres", ROTANO = 4, CHANGEDATE = new DateTime(2024, 2, 1) });

            var hepsi = await Getir("api/Cari/GetCariList?LastDate=2024-01-01");
            // "market" finds only Yeni Market, because Eski Market is too old. "m00" with the 2020
            // cut-off finds M003 by its code.
            var aranan = await Getir("api/Cari/GetCariList?LastDate=2024-01-01&searchString=market");
            var koduyla = await Getir("api/Cari/GetCariList?LastDate=2020-01-01&searchString=m00");
            var adresler = await Getir("api/Cari/GetCariAdresList?LastDate=2024-01-01");

            Assert.Equal(new[] { "C002", "M003" }, hepsi["sonuc"].AsArray().Select(c => (string)c["carikodu"]));
            Assert.Equal(new[] { "C002" }, aranan["sonuc"].AsArray().Select(c => (string)c["carikodu"]));
            Assert.Equal(new[] { "M003" }, koduyla["sonuc"].AsArray().Select(c => (string)c["carikodu"]));
            // The address list applies LastDate to the address's own CHANGEDATE, so only yeni's
            // address remains, with ROTANO 4.
            var adres = adresler["sonuc"]["cariAdresler"].AsArray().Single();
            Assert.Equal(yeni, (int)adres["cariid"]);
            Assert.Equal(4, (int)adres["rotano"]);
        }
    }
}
