/*
 * Row and request shapes for DepoFis browse rows, Fatura headers and lines, their OnKayit records
 * and report, and Fatura Talep headers and lines; each XxxResult class only wraps a list of its
 * rows under one property. Line rows such as FaturaDetayRow and FaturaTalepDetayRow carry no
 * header id, so FaturaKayitRequest and FaturaTalepKayitRequest tie a header to its lines by
 * holding both. Money on Fatura headers and lines is double, while the OnKayit request, row and
 * report use decimal, so moving amounts between them needs an explicit cast. Fields such as
 * ISKDVDAHIL, ISVADELI and ISDELETE are ints, so they can hold any number, not just 0 or 1.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class DepoFisBrowseResult
    {
        public List<DepoFisBrowseRow> depoFisBrowse { get; set; }
    }

    /// <summary>
    /// Keeps the two warehouse names, CIKISDEPOADI and GIRISDEPOADI, but no warehouse ids, so a row
    /// cannot be matched back to a Depo by ID from this shape alone.
    /// </summary>
    public class DepoFisBrowseRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public string CIKISDEPOADI { get; set; }
        public string GIRISDEPOADI { get; set; }
        public double TOPLAMTUTAR { get; set; }
        public int ISMALTOPLAMA { get; set; }
        public int ISARACYUKLEME { get; set; }
        public int ISSEVKKABUL { get; set; }
        public int SATIRSAYISI { get; set; }
    }

    public class DepoFisDetayTopluBrowse
    {
        public List<DepoFisTopluDetayRow> depoFisTopluDetayBrowse { get; set; }
    }

    /// <summary>
    /// Has its own ID and KALEMNO but no header id, so which slip a row belongs to is not carried
    /// in the row itself.
    /// </summary>
    public class DepoFisTopluDetayRow
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public int KALEMNO { get; set; }
        public double MIKTAR { get; set; }
        /// <summary>
        /// Nullable unlike MIKTAR: a missing SEVKIYATMIKTARI stays null instead of becoming 0, so
        /// readers must handle null apart from a zero quantity.
        /// </summary>
        public double? SEVKIYATMIKTARI { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double BIRIMFIYATI { get; set; }
        /// <summary>
        /// Also nullable; null means the row carries no SEVKIYATID, which is not the same as an ID
        /// of 0.
        /// </summary>
        public int? SEVKIYATID { get; set; }
    }

    public class FaturaResult
    {
        public List<FaturaRow> Faturalar { get; set; }
    }

    /// <summary>
    /// Same fields as IrsaliyeRow, except that FaturaRow adds SIPARISID and SIPARISNO and has no
    /// DURUMU.
    /// </summary>
    public class FaturaRow
    {
        public int ID { get; set; }
        /// <summary>
        /// A plain int, so when unset it reads 0 rather than null, unlike the nullable SIPARISID on
        /// FaturaTalepRow.
        /// </summary>
        public int SIPARISID { get; set; }
        public string SIPARISNO { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int DEPOID { get; set; }
        public int HAREKETTIPID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads DateTime.MinValue, whereas SiparisRow.VADETARIHI
        /// can be null.
        /// </summary>
        public DateTime VADETARIHI { get; set; }
        public int CARIID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public int CARIADRESID { get; set; }
        public string ADRES { get; set; }
        public int FIYATTIPID { get; set; }
        public int ISKDVDAHIL { get; set; }
        public int ISVADELI { get; set; }
        public string SATISTIPI { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// The header keeps three discount fields; FaturaDetayRow keeps six, ISKONTO1 to ISKONTO6,
        /// plus MALFAZISK.
        /// </summary>
        public double ISKONTO1 { get; set; }
        public double ISKONTO2 { get; set; }
        public double ISKONTO3 { get; set; }
        public double ISKONTOTUTAR { get; set; }
        public double KDVTUTARI { get; set; }
        public double INDIRIMTUTARI { get; set; }
        public double YUVARLAMATUTARI { get; set; }
        public double ARATOPLAM { get; set; }
        public double TOPLAMTUTAR { get; set; }
    }

    public class FaturaDetayResult
    {
        public List<FaturaDetayRow> FaturaDetaylari { get; set; }
    }

    /// <summary>
    /// Same fields as IrsaliyeDetayRow plus SIPARISDETAYID and SIPBAKIYE.
    /// </summary>
    public class FaturaDetayRow
    {
        public int ID { get; set; }
        public int SIPARISDETAYID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public double MIKTAR { get; set; }
        public double SIPBAKIYE { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double BIRIMFIYATI { get; set; }
        /// <summary>
        /// KDV is an int here but a double on MaliyetFiyati, so putting a MaliyetFiyati.KDV of 8.5
        /// here needs a cast, which truncates it to 8.
        /// </summary>
        public int KDV { get; set; }
        public double KDVTUTARI { get; set; }
        public double INDIRIMTUTARI { get; set; }
        public double TOPLAMTUTAR { get; set; }
        public double MALIYETFIYATI { get; set; }
        public double ISKONTO1 { get; set; }
        public double ISKONTO2 { get; set; }
        public double ISKONTO3 { get; set; }
        public double ISKONTO4 { get; set; }
        public double ISKONTO5 { get; set; }
        public double ISKONTO6 { get; set; }
        public double MALFAZISK { get; set; }
        public double ISKONTOTUTAR { get; set; }
        public double URUNISKONTOTUTAR { get; set; }
        public double ALTISKONTOTUTAR { get; set; }
        public int ISDELETE { get; set; }
    }

    /// <summary>
    /// main is the header and detay its lines; since neither row type has a field linking a line to
    /// its header, this pairing is what ties them.
    /// </summary>
    public class FaturaKayitRequest
    {
        public FaturaRow main { get; set; }
        public List<FaturaDetayRow> detay { get; set; }
    }

    public class FaturaOnKayitResult
    {
        public List<FaturaOnKayitRow> FaturaOnKayitlari { get; set; }
    }

    /// <summary>
    /// Read shape of an OnKayit record, with code and name fields for Cari and Depo and
    /// created/changed audit fields; TOPLAMTUTAR is decimal, unlike FaturaRow's double.
    /// </summary>
    public class FaturaOnKayitRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int CARIID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public int DEPOID { get; set; }
        public string DEPOKODU { get; set; }
        public string DEPOADI { get; set; }
        public string ACIKLAMA { get; set; }
        public decimal TOPLAMTUTAR { get; set; }
        /// <summary>
        /// Audit dates are non-nullable, so an unset one reads DateTime.MinValue, not null.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
        public int CREATEUSERID { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CHANGEDATE { get; set; }
        public int CHANGEUSERID { get; set; }
        public string CHANGEUSER { get; set; }
    }

    /// <summary>
    /// Write shape of an OnKayit record: ids, date, text and amount only, without the code, name
    /// and audit fields of FaturaOnKayitRow, so it cannot carry them.
    /// </summary>
    public class FaturaOnKayitRequest
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public int CARIID { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int DEPOID { get; set; }
        public string ACIKLAMA { get; set; }
        public decimal TOPLAMTUTAR { get; set; }
    }

    public class FaturaOnKayitRaporResult
    {
        public List<FaturaOnKayitRaporRow> FaturaOnKayitRaporlari { get; set; }
    }

    /// <summary>
    /// Puts two amounts, FATURATUTARI and ONKAYITTUTARI, and two descriptions side by side in one
    /// row; both amounts are decimal, so they compare without conversion, and DURUM is an int shown
    /// with the string DURUMACIKLAMA.
    /// </summary>
    public class FaturaOnKayitRaporRow
    {
        public int ONKAYITID { get; set; }
        public int BELGEID { get; set; }
        public int HAREKETTIPID { get; set; }
        
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int CARIID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public int DEPOID { get; set; }
        public string DEPOKODU { get; set; }
        public string DEPOADI { get; set; }

        public DateTime CREATEDATE { get; set; }
        public int CREATEUSERID { get; set; }
        public decimal FATURATUTARI { get; set; }
        public decimal ONKAYITTUTARI { get; set; }
        public string FATURAACIKLAMA { get; set; }
        public string ONKAYITACIKLAMA { get; set; }
        public int DURUM { get; set; }
        public string DURUMACIKLAMA { get; set; }
    }

    public class FaturaTalepResult
    {
        public List<FaturaTalepRow> FaturaTalepleri { get; set; }
    }

    /// <summary>
    /// SIPARISID is a nullable int, while SIPARISIDS and SIPARISBELGEKODLARI are plain strings, so
    /// several ids travel as one text value whose format this class does not define;
    /// IrsaliyeTalepRow and SiparisTalepRow share this shape, with FATTYPE replaced by IRSTYPE or
    /// SIPTYPE.
    /// </summary>
    public class FaturaTalepRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int CARIID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public int DEPOID { get; set; }
        public string DEPOKODU { get; set; }
        public string DEPOADI { get; set; }
        public string ACIKLAMA { get; set; }
        public int DURUMU { get; set; }
        public string DURUMACIKLAMA { get; set; }
        public int FATTYPE { get; set; }
        public int? SIPARISID { get; set; }
        public string SIPARISKODU { get; set; }
        public string SIPARISIDS { get; set; }
        public string SIPARISBELGEKODLARI { get; set; }
    }

    public class FaturaTalepDetayResult
    {
        public List<FaturaTalepDetayRow> FaturaTalepDetaylari { get; set; }
    }

    /// <summary>
    /// Holds two quantities, SIPARISMIKTARI and FATURAMIKTARI, plus BIRIMFIYATI;
    /// IrsaliyeTalepDetayRow has IRSALIYEMIKTARI instead and no BIRIMFIYATI.
    /// </summary>
    public class FaturaTalepDetayRow
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public int KALEMNO { get; set; }
        public double SIPARISMIKTARI { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double BIRIMFIYATI { get; set; }
        public double FATURAMIKTARI { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// Nullable per line, so the lines of one Talep can each carry a different SIPARISID or
        /// none at all.
        /// </summary>
        public int? SIPARISID { get; set; }
        public int OKUTMANO { get; set; }
        public int ISDELETE { get; set; }
    }

    /// <summary>
    /// Pairs one talep header with its detay lines, the same layout as IrsaliyeTalepKayitRequest
    /// and SiparisTalepKayitRequest.
    /// </summary>
    public class FaturaTalepKayitRequest
    {
        public FaturaTalepRow talep { get; set; }
        public List<FaturaTalepDetayRow> detay { get; set; }
    }
}
