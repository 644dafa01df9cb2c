/*
 * Data shapes for stock counts. A count header (SayimRow) carries the warehouse, the document code
 * and date, and an optional stock group, and its lines (SayimDetayRow) give a quantity per stock
 * and unit. SayimKayitRequest pairs one header with its lines for saving, and the other types wrap
 * browse results, work lists and group summaries in a single named list each.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class SayimList
    {
        public List<SayimListRow> sayimList { get; set; }
    }

    /// <summary>
    /// Count line to work on; BAKIYE is the stock's balance (base units) in the count's warehouse.
    /// </summary>
    public class SayimListRow
    {
        public int ID { get; set; }
        public int SAYIMID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        /// <summary>
        /// MIKTAR is in unit BIRIMID, and multiplying by BIRIMCARPAN gives base units, the scale
        /// BAKIYE is in. For example, 3 boxes with a factor of 12 is 36 base units to set against
        /// BAKIYE.
        /// </summary>
        public double BIRIMCARPAN { get; set; }
        public double BAKIYE { get; set; }
    }

    public class SayimGrupResult
    {
        public List<SayimGrupRow> sayimGrupList { get; set; }
    }

    public class SayimGrupRow
    {
        public int ID { get; set; }
        public string GRUPNO { get; set; }
        public string GRUPADI { get; set; }
        /// <summary>
        /// STOKSAYISI is a count of stocks in the group, kept as an int.
        /// </summary>
        public int STOKSAYISI { get; set; }
    }

    public class SayimBrowseResult
    {
        public List<SayimRow> sayimBrowse { get; set; }
    }

    /// <summary>
    /// Count header; GRUPID is the stock group of a group count, else 0.
    /// </summary>
    public class SayimRow
    {
        public int ID { get; set; }
        public string BELGEKODU { get; set; }
        public DateTime BELGETARIHI { get; set; }
        public int DEPOID { get; set; }
        public string DEPOADI { get; set; }
        public int GRUPID { get; set; }
        public string ACIKLAMA { get; set; }
        public int SATIRSAYISI { get; set; }
    }

    public class SayimDetayBrowseResult
    {
        public List<SayimDetayRow> sayimDetayBrowse { get; set; }
    }

    public class SayimDetayRow
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        /// <summary>
        /// ISDELETE is an int flag sent with each line, unlike SayimListRow, which has no such
        /// field.
        /// </summary>
        public int ISDELETE { get; set; }
    }

    /// <summary>
    /// Save payload for a count with its lines.
    /// </summary>
    public class SayimKayitRequest
    {
        public SayimRow main { get; set; }
        /// <summary>
        /// Lines travel apart from the header, so the list itself tells which SayimRow they belong
        /// to.
        /// </summary>
        public List<SayimDetayRow> detay { get; set; }
    }
}
