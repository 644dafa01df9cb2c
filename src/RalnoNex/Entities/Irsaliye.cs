/*
 * Header and line rows for Irsaliye documents, a list wrapper for each, and a save request pairing
 * one header with its lines. Field for field they follow FaturaRow and FaturaDetayRow, except that
 * the header has DURUMU as text instead of SIPARISID and SIPARISNO, and lines have no
 * SIPARISDETAYID or SIPBAKIYE. Amounts are double and flags such as ISKDVDAHIL and ISDELETE are
 * ints.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class IrsaliyeResult
    {
        public List<IrsaliyeRow> Irsaliyeler { get; set; }
    }

    /// <summary>
    /// DURUMU is a string here but an int on IrsaliyeTalepRow, so the two cannot be copied into
    /// each other directly.
    /// </summary>
    public class IrsaliyeRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int DEPOID { get; set; }
        public int HAREKETTIPID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset due date reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime VADETARIHI { get; set; }
        public string DURUMU { get; set; }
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
        /// Three discount fields on the header against six, plus MALFAZISK, on each
        /// IrsaliyeDetayRow.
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

    public class IrsaliyeDetayResult
    {
        public List<IrsaliyeDetayRow> IrsaliyeDetaylari { get; set; }
    }

    /// <summary>
    /// Carries no header id, so a line belongs to a header only through the IrsaliyeKayitRequest
    /// that holds both.
    /// </summary>
    public class IrsaliyeDetayRow
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double BIRIMFIYATI { get; set; }
        /// <summary>
        /// KDV is an int here but a double on MaliyetFiyati, so a value such as 18.5 from there
        /// would need a cast that cuts it to 18.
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
    /// Same main and detay layout as FaturaKayitRequest, with the Irsaliye row types.
    /// </summary>
    public class IrsaliyeKayitRequest
    {
        public IrsaliyeRow main { get; set; }
        public List<IrsaliyeDetayRow> detay { get; set; }
    }
}
