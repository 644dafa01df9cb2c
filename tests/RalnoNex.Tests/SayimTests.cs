/*
 * Tests the SAYIM endpoints: counted lines with their depot's stock balance, stock groups with
 * their stock counts, and header and line browsing with filters. It also covers saving and
 * updating a header with its lines, deleting with a LOG row, and opening a count for a whole stock
 * group.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Dapper;
using Xunit;

namespace RalnoNex.Tests
{
    public class SayimTests : TestTemel
    {
        public SayimTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        [Fact]
        public async Task SayimListesiDeponunBakiyesiniVeVirgulListesiniVerir()
        {
            await GirisYap();
            var d1 = Ekle("DEPO", new { DEPOADI = "Merkez" });
            var d2 = Ekle("DEPO", new { DEPOADI = "Sube" });
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Un" });
            // The balance in d1 is 10 - 3 = 7, and in d2 it is 100.
            Ekle("STOKHAREKET", new { DEPOID = d1, STOKID = stok, BELGETARIHI = DateTime.Today, MIKTAR = 10.0 });
            Ekle("STOKHAREKET", new { DEPOID = d1, STOKID = stok, BELGETARIHI = DateTime.Today, MIKTAR = -3.0 });
            Ekle("STOKHAREKET", new { DEPOID = d2, STOKID = stok, BELGETARIHI = DateTime.Today, MIKTAR = 100.0 });
            // The inner Ekle runs first, so each line gets its own header. That gives headers 1, 2
            // and 3 with counts 5 in d1, 8 in d2 and 1 in d1.
            foreach (var (depo, miktar) in new[] { (d1, 5.0), (d2, 8.0), (d1, 1.0) })
                Ekle("SAYIMDETAY", new { SAYIMID = Ekle("SAYIM", new { DEPOID = depo }), STOKID = stok, MIKTAR = miktar });

            // belgeId takes the comma-separated text "1, 2" with a space. Each line carries the
            // balance of its own header's depot: (5, 7) and (8, 100).
            var iki = (await Getir("api/Sayim/GetSayimList?belgeId=1, 2"))["sonuc"]["sayimList"].AsArray();
            var bir = (await Getir("api/Sayim/GetSayimList?belgeId=3"))["sonuc"]["sayimList"].AsArray();

            Assert.Equal(new[] { (5.0, 7.0), (8.0, 100.0) }, iki.Select(s => ((double)s["miktar"], (double)s["bakiye"])));
            Assert.Equal("Un", (string)iki[0]["stokadi"]);
            // A single id returns only that header's line.
            Assert.Equal(3, (int)bir.Single()["sayimid"]);
        }

        [Fact]
        public async Task GrupListesiStoguOlanGruplariSayisiylaVerir()
        {
            await GirisYap();
            var g1 = Ekle("STOKGRUP", new { GRUPNO = "G1", GRUPADI = "Gida" });
            var g2 = Ekle("STOKGRUP", new { GRUPNO = "G2", GRUPADI = "Temizlik" });
            Ekle("STOKGRUP", new { GRUPNO = "G3", GRUPADI = "Bos" });
            // G1 gets two stocks, G2 gets one, and G3 gets none; the repeated STOKKODU "S" is
            // accepted.
            foreach (var g in new[] { g1, g1, g2 })
                Ekle("STOK", new { STOKKODU = "S", GRUPID = g });

            var gruplar = (await Getir("api/Sayim/GetSayimGrupList"))["sonuc"]["sayimGrupList"].AsArray();

            // Only groups that have stocks appear, each with its stock count, so G3 is absent.
            Assert.Equal(new[] { ("G1", 2), ("G2", 1) }, gruplar.Select(g => ((string)g["grupno"], (int)g["stoksayisi"])));
        }

        [Fact]
        public async Task BrowseBelgeleriVeSatirlariSuzer()
        {
            await GirisYap();
            var d1 = Ekle("DEPO", new { DEPOADI = "Merkez" });
            var d2 = Ekle("DEPO", new { DEPOADI = "Sube" });
            // A1 is at 15:00 on 2024-03-01, while B1 and A2 fall on 2024-03-02 in different
            // depots.
            var s1 = Ekle("SAYIM", new { BELGEKODU = "SYM-A1", BELGETARIHI = new DateTime(2024, 3, 1, 15, 0, 0), DEPOID = d1 });
            Ekle("SAYIM", new { BELGEKODU = "SYM-B1", BELGETARIHI = new DateTime(2024, 3, 2), DEPOID = d2 });
            Ekle("SAYIM", new { BELGEKODU = "SYM-A2", BELGETARIHI = new DateTime(2024, 3, 2), DEPOID = d1 });
            Ekle("SAYIMDETAY", new { SAYIMID = s1, STOKID = Ekle("STOK", new { STOKKODU = "UN01", STOKADI = "Bugday Unu" }) });
            Ekle("SAYIMDETAY", new { SAYIMID = s1, STOKID = Ekle("STOK", new { STOKKODU = "SK01", STOKADI = "Seker" }) });

            // Kodlar returns the header codes and Stoklar the line stock codes for s1, each in
            // response order.
            async Task<string[]> Kodlar(string sorgu) => (await Getir("api/Sayim/GetSayimBrowse?" + sorgu))["sonuc"]["sayimBrowse"].AsArray().Select(s => (string)s["belgekodu"]).ToArray();
            async Task<string[]> Stoklar(string sorgu) => (await Getir($"api/Sayim/GetSayimDetayBrowse?belgeId={s1}&" + sorgu))["sonuc"]["sayimDetayBrowse"].AsArray().Select(s => (string)s["stokkodu"]).ToArray();

            // depoId=0 applies no depot filter. An empty belgeKodu returns all three in id order,
            // and "sym-a" matches SYM-A1 and SYM-A2 regardless of case.
            Assert.Equal(new[] { "SYM-A1", "SYM-B1", "SYM-A2" }, await Kodlar("belgeKodu=&depoId=0"));
            Assert.Equal(new[] { "SYM-A1", "SYM-A2" }, await Kodlar("belgeKodu=sym-a&depoId=0"));
            // A date filter covers the whole day, so A1 at 15:00 counts for 2024-03-01. On
            // 2024-03-02 the depot filter keeps B1 and drops A2.
            Assert.Equal(new[] { "SYM-A1" }, await Kodlar($"tarih=2024-03-01&depoId={d1}"));
            Assert.Equal(new[] { "SYM-B1" }, await Kodlar($"tarih=2024-03-02&depoId={d2}"));
            var ilk = (await Getir("api/Sayim/GetSayimBrowse?belgeKodu=A1&depoId=0"))["sonuc"]["sayimBrowse"][0];
            // satirsayisi is the number of lines, here 2.
            Assert.Equal(("Merkez", 2), ((string)ilk["depoadi"], (int)ilk["satirsayisi"]));
            Assert.Equal(new[] { "UN01", "SK01" }, await Stoklar(""));
            // Code and name filters are case-insensitive contains matches: "sk" finds SK01, and
            // "UNU" finds Bugday Unu.
            Assert.Equal(new[] { "SK01" }, await Stoklar("stokKodu=sk"));
            Assert.Equal(new[] { "UN01" }, await Stoklar("stokAdi=UNU"));
        }

        [Fact]
        public async Task SayimKaydedilirGuncellenirVeSilinir()
        {
            var kullanici = await GirisYap();
            var form = Ekle("FORM", new { FORMADI = "Sayim" });
            // Builds a line payload: ID = 0 adds a line, and ISDELETE = 1 removes the line with
            // that ID.
            object Satir(int id, int stokId, double miktar, int sil = 0) => new { ID = id, STOKID = stokId, MIKTAR = miktar, BIRIMID = 1, BIRIMCARPAN = 1, ISDELETE = sil };

            // ID = 0 creates the header and its two lines with the logged-in user as CREATEUSERID.
            await Gonder(HttpMethod.Post, "api/Sayim/SayimEkleGuncelle", new { main = new { ID = 0, BELGEKODU = "S1", BELGETARIHI = "2024-03-01", DEPOID = 4 }, detay = new[] { Satir(0, 10, 1), Satir(0, 11, 2) } });
            Assert.Equal(kullanici, Db.QuerySingle<int>("SELECT CREATEUSERID FROM SAYIM WHERE BELGEKODU = 'S1' AND DEPOID = 4"));

            await Gonder(HttpMethod.Post, "api/Sayim/SayimEkleGuncelle", new { main = new { ID = 1, BELGEKODU = "S1", BELGETARIHI = "2024-03-01", DEPOID = 4, ACIKLAMA = "ikinci" }, detay = new[] { Satir(1, 10, 9), Satir(2, 11, 2, 1), Satir(0, 12, 3) } });
            Assert.Equal(kullanici, Db.QuerySingle<int>("SELECT CHANGEUSERID FROM SAYIM WHERE ACIKLAMA = 'ikinci'"));
            Assert.Equal(new[] { (10, 9.0), (12, 3.0) }, Db.Query<(int, double)>("SELECT STOKID, MIKTAR FROM SAYIMDETAY WHERE SAYIMID = 1 ORDER BY ID"));

            await Gonder(HttpMethod.Delete, "api/Sayim/SayimSil?Id=1&formAdi=Sayim&belgeKodu=S1");
            // The delete clears both tables and leaves one SIL LOG row with the form id, the old
            // code and the user.
            Assert.Equal(0, Db.QuerySingle<int>("SELECT (SELECT COUNT(*) FROM SAYIM) + (SELECT COUNT(*) FROM SAYIMDETAY)"));
            Assert.Equal((form, "S1", kullanici), Db.QuerySingle<(int, string, int)>("SELECT FORMID, ONCEKIKOD, USERID FROM LOG WHERE ISLEMTIPI = 'SIL'"));
        }

        [Fact]
        public async Task GrupSayimiGrubunStoklariniSifirlaAcar()
        {
            await GirisYap();
            var depo = Ekle("DEPO", new { DEPOADI = "Merkez" });
            var grup = Ekle("STOKGRUP", new { GRUPADI = "Gida" });
            var a = Ekle("STOK", new { STOKKODU = "A", GRUPID = grup });
            // X is in a different group, so it must not enter the group count.
            Ekle("STOK", new { STOKKODU = "X", GRUPID = grup + 1 });
            var b = Ekle("STOK", new { STOKKODU = "B", GRUPID = grup });

            // Opens a count in the given depot for every stock in the group.
            var cevap = await Gonder(HttpMethod.Post, $"api/Sayim/GrupSayimOlustur?grupId={grup}&depoId={depo}");

            Assert.True((bool)cevap["basarili"]);
            var belge = (await Getir($"api/Sayim/GetSayimBrowse?depoId={depo}"))["sonuc"]["sayimBrowse"].AsArray().Single();
            // The generated code is SYM followed by the new header's id; the header stores the
            // group id and has two lines.
            Assert.Equal($"SYM{belge["id"]}", (string)belge["belgekodu"]);
            Assert.Equal((grup, 2), ((int)belge["grupid"], (int)belge["satirsayisi"]));
            var satirlar = (await Getir($"api/Sayim/GetSayimDetayBrowse?belgeId={belge["id"]}"))["sonuc"]["sayimDetayBrowse"].AsArray();
            // Each line starts at quantity 0, in the order A then B.
            Assert.Equal(new[] { (a, 0.0), (b, 0.0) }, satirlar.Select(s => ((int)s["stokid"], (double)s["miktar"])));
        }
    }
}
