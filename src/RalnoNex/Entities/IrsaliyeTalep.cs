/*
 * Request (Talep) shapes for Irsaliye: a header row, a line row, list wrappers for each, and a
 * save request pairing one header with its lines. The header matches FaturaTalepRow with IRSTYPE
 * in place of FATTYPE; the line holds SIPARISMIKTARI and IRSALIYEMIKTARI but, unlike
 * FaturaTalepDetayRow, no BIRIMFIYATI.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class IrsaliyeTalepResult
    {
        public List<IrsaliyeTalepRow> IrsaliyeTalepleri { get; set; }
    }

    /// <summary>
    /// DURUMU is an int with DURUMACIKLAMA as text, while IrsaliyeRow.DURUMU is a string.
    /// </summary>
    public class IrsaliyeTalepRow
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
        public int IRSTYPE { get; set; }
        /// <summary>
        /// Nullable single SIPARISID beside the string SIPARISIDS and SIPARISBELGEKODLARI, whose
        /// list format is not defined here.
        /// </summary>
        public int? SIPARISID { get; set; }
        public string SIPARISKODU { get; set; }
        public string SIPARISIDS { get; set; }
        public string SIPARISBELGEKODLARI { get; set; }
    }

    public class IrsaliyeTalepDetayResult
    {
        public List<IrsaliyeTalepDetayRow> IrsaliyeTalepDetaylari { get; set; }
    }

    public class IrsaliyeTalepDetayRow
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
        /// <summary>
        /// Second quantity beside SIPARISMIKTARI, both double and in the unit named by BIRIMID.
        /// </summary>
        public double IRSALIYEMIKTARI { get; set; }
        public string ACIKLAMA { get; set; }
        public int? SIPARISID { get; set; }
        public int OKUTMANO { get; set; }
        public int ISDELETE { get; set; }
    }

    /// <summary>
    /// talep is the header and detay its lines; the line rows have no header id, so this pairing
    /// ties them.
    /// </summary>
    public class IrsaliyeTalepKayitRequest
    {
        public IrsaliyeTalepRow talep { get; set; }
        public List<IrsaliyeTalepDetayRow> detay { get; set; }
    }
}
