/*
 * Shapes for orders: a sales order header with its lines, the same lines under an online order
 * header, a fulfilment request listing per-line quantities, order list rows, per-stock bulk line
 * totals, and order Talep headers and lines with their save request. SatisSiparisDetayRow is the
 * one line type shared by SatisSiparisList and OnlineSatisSiparisList, so a field added to it
 * shows up in both. Each XxxResult or XxxResponse class only wraps a list.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    /// <summary>
    /// The lines hold no order id, so this object is what ties siparisRows to siparisMain.
    /// </summary>
    public class SatisSiparisList
    {
        public SatisSiparisMainRow siparisMain { get; set; }
        public List<SatisSiparisDetayRow> siparisRows { get; set; }
    }
    /// <summary>
    /// Holds the CARIADI and DEPOADI names and DEPOID, but no CARIID, so the Cari cannot be looked
    /// up by id from this header.
    /// </summary>
    public class SatisSiparisMainRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public string CARIADI { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int DEPOID { get; set; }
        public string DEPOADI { get; set; }
        public string ACIKLAMA { get; set; }
        public double TOPLAMTUTAR { get; set; }

    }

    /// <summary>
    /// Order line with the ordered quantity (MIKTAR) and the quantity met so far
    /// (KARSILANANMIKTAR), both in the line's unit; also the line of an online order.
    /// </summary>
    public class SatisSiparisDetayRow
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        /// <summary>
        /// BARKOD is present on this line type but not on the Fatura, Irsaliye or Talep lines.
        /// </summary>
        public string BARKOD { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double MIKTAR { get; set; }
        /// <summary>
        /// With MIKTAR 10 and KARSILANANMIKTAR 4, the part not yet met is 10 - 4 = 6 in the same
        /// unit; nothing here computes it.
        /// </summary>
        public double KARSILANANMIKTAR { get; set; }
        public double BIRIMFIYATI { get; set; }
    }

    public class OnlineSatisSiparisList
    {
        public OnlineSiparisRow siparisMain { get; set; }
        public List<SatisSiparisDetayRow> siparisRows { get; set; }
    }

    /// <summary>
    /// The order (ID) and, per line (ID), the quantity met or picked.
    /// </summary>
    public class SatisSiparisKarsilamaKayitRequest
    {
        public int ID { get; set; }
        public List<SatisSiparisKarsilamaRow> detay { get; set; }
    }

    /// <summary>
    /// Only an ID and a quantity, both value types, so a row cannot leave the quantity unset; an
    /// omitted one reads 0.
    /// </summary>
    public class SatisSiparisKarsilamaRow
    {
        public int ID { get; set; }
        public double KARSILANANMIKTAR { get; set; }
    }

    public class SiparisResult
    {
        public List<SiparisRow> Siparisler { get; set; }
    }

    /// <summary>
    /// Unlike FaturaRow it has DEPOADI and a DURUMU text, but no ADRES and no amount breakdown
    /// beyond TOPLAMTUTAR.
    /// </summary>
    public class SiparisRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int HAREKETTIPID { get; set; }
        public int CARIID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public int CARIADRESID { get; set; }
        public int DEPOID { get; set; }
        public string DEPOADI { get; set; }
        public int FIYATTIPID { get; set; }
        public int ISKDVDAHIL { get; set; }
        public int ISVADELI { get; set; }
        /// <summary>
        /// Nullable here, unlike FaturaRow.VADETARIHI and IrsaliyeRow.VADETARIHI, so null rather
        /// than DateTime.MinValue marks a missing date.
        /// </summary>
        public DateTime? VADETARIHI { get; set; }
        /// <summary>
        /// 'KAPALI' once every line is met, else 'ACIK' (set by the fulfilment).
        /// </summary>
        public string DURUMU { get; set; }
        public string ACIKLAMA { get; set; }
        public double TOPLAMTUTAR { get; set; }
    }

    public class OnlineSiparisResult
    {
        public List<OnlineSiparisRow> OnlineSiparisler { get; set; }
    }

    /// <summary>
    /// Order from an online platform; ORDERID is the platform's own id, ISTOPLANDI 1 once picked.
    /// </summary>
    public class OnlineSiparisRow
    {
        public int ID { get; set; }
        public int SUBEID { get; set; }
        public int PLATFORMTYPE { get; set; }
        public int ORDERSTATE { get; set; }
        /// <summary>
        /// ORDERID is a string while ID is an int, so the two ids cannot be compared or swapped
        /// directly.
        /// </summary>
        public string ORDERID { get; set; }
        public DateTime BELGETARIHI { get; set; }
        /// <summary>
        /// DELIVERYTIME may be null, while BELGETARIHI always has a value.
        /// </summary>
        public DateTime? DELIVERYTIME { get; set; }
        public string CUSTOMERNAME { get; set; }
        public string ACIKLAMA { get; set; }
        public double TOPLAMTUTAR { get; set; }
        public int ISTOPLANDI { get; set; }
    }

    /// <summary>
    /// Same shape as SiparisResult: a list of SiparisRow under Siparisler.
    /// </summary>
    public class SiparisTopluResponse
    {
        public List<SiparisRow> Siparisler { get; set; }
    }

    public class SiparisTopluDetayBrowseResponse
    {
        public List<SiparisTopluDetayRow> siparisTopluDetayBrowse { get; set; }
    }

    /// <summary>
    /// Lines of several orders added up per stock and unit.
    /// </summary>
    public class SiparisTopluDetayRow
    {
        /// <summary>
        /// No ID and no order id, so a row cannot be traced back to a single order line; STOKID
        /// with BIRIMID is what tells rows apart.
        /// </summary>
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double MIKTAR { get; set; }
        public double KARSILANANMIKTAR { get; set; }
    }

    public class SiparisTalepResult
    {
        public List<SiparisTalepRow> SiparisTalepleri { get; set; }
    }

    /// <summary>
    /// Order request header, shaped like FaturaTalepRow.
    /// </summary>
    public class SiparisTalepRow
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
        /// <summary>
        /// SIPTYPE takes the place of FATTYPE and IRSTYPE in the other Talep headers.
        /// </summary>
        public int SIPTYPE { get; set; }
        public int? SIPARISID { get; set; }
        public string SIPARISKODU { get; set; }
        public string SIPARISIDS { get; set; }
        public string SIPARISBELGEKODLARI { get; set; }
    }

    public class SiparisTalepDetayResult
    {
        public List<SiparisTalepDetayRow> SiparisTalepDetaylari { get; set; }
    }

    /// <summary>
    /// Order request line; SIPARISMIKTARI is the quantity requested.
    /// </summary>
    public class SiparisTalepDetayRow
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
        public string ACIKLAMA { get; set; }
        public int? SIPARISID { get; set; }
        public int OKUTMANO { get; set; }
        public int ISDELETE { get; set; }
    }

    /// <summary>
    /// talep is the header and detay its lines, the same layout as the Fatura and Irsaliye Talep
    /// save requests.
    /// </summary>
    public class SiparisTalepKayitRequest
    {
        public SiparisTalepRow talep { get; set; }
        public List<SiparisTalepDetayRow> detay { get; set; }
    }
}
