/*
 * Data shapes for stock data sent to the terminal. Each ...Result type wraps exactly one list.
 * Stok is a stock card with up to three units and its barcodes. The other types hold per-warehouse
 * balances, customer-stock links, units, Departman, Hol, Unite and Reyon rows, label printing
 * requests, and the combined view of one stock for inspection.
 */
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class StokResult
    {
        public List<Stok> Stoklar { get; set; }
    }

    /// <summary>
    /// A stock card for the terminal: units with multipliers, KDV rate, the price of the asked
    /// price type and the barcodes.
    /// </summary>
    public class Stok
    {
        public int ID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        /// <summary>
        /// Unlike BIRIMID2 and BIRIMID3, BIRIMID has no multiplier field of its own. The
        /// multipliers BIRIMCARPAN2 and BIRIMCARPAN3 sit only beside the second and third units.
        /// </summary>
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public int BIRIMID2 { get; set; }
        public string BIRIM2 { get; set; }
        public double BIRIMCARPAN2 { get; set; }
        public int BIRIMID3 { get; set; }
        public string BIRIM3 { get; set; }
        public double BIRIMCARPAN3 { get; set; }
        /// <summary>
        /// KDVID and KDV are separate ints: one is an ID, and the other holds the rate itself as a
        /// whole number.
        /// </summary>
        public int KDVID { get; set; }
        public int KDV { get; set; }
        public int GRUPID { get; set; }
        public double FIYAT { get; set; }
        /// <summary>
        /// Each StokBarkod carries its own BIRIMID. One stock can therefore have several barcodes,
        /// each tied to one of its units.
        /// </summary>
        public List<StokBarkod> Barkodlar { get; set; }
    }

    public class StokBarkod
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        public string BARKOD { get; set; }
        public int BIRIMID { get; set; }
    }

    /// <summary>
    /// Holds one balance per stock and warehouse pair. BAKIYE is a double, so fractional quantities
    /// pass through unchanged.
    /// </summary>
    public class Bakiye
    {
        public int STOKID { get; set; }
        public int DEPOID { get; set; }
        public double BAKIYE { get; set; }
    }

    public class StokFiyatResult
    {
        public List<StokFiyatInfo> StokFiyatlari { get; set; }
    }

    /// <summary>
    /// Purchase prices reuse the StokFiyatInfo row shape of StokFiyatResult. Only the list's
    /// property name tells the two results apart.
    /// </summary>
    public class SatinalmaFiyatResult
    {
        public List<StokFiyatInfo> SatinalmaFiyatlari { get; set; }
    }

    public class CariStokResult
    {
        public List<CariStok> CariStoklar { get; set; }
    }

    /// <summary>
    /// Links a customer account (CARIID) to a stock, separately for each SUBEID.
    /// </summary>
    public class CariStok
    {
        public int ID { get; set; }
        public int CARIID { get; set; }
        public int STOKID { get; set; }
        public int SUBEID { get; set; }
    }

    public class BirimResult
    {
        public List<Birim> Birimler { get; set; }
    }

    public class Birim
    {
        public int ID { get; set; }
        public string BIRIMADI { get; set; }
    }

    public class DepartmanResult
    {
        public List<Departman> Departmanlar { get; set; }
    }

    public class Departman
    {
        public int ID { get; set; }
        public string DEPARTMANKODU { get; set; }
        public string DEPARTMANADI { get; set; }
    }

    public class HolResult
    {
        public List<Hol> Holler { get; set; }
    }

    public class Hol
    {
        public int ID { get; set; }
        public string HOLKODU { get; set; }
        public string HOLADI { get; set; }
    }

    public class UniteResult
    {
        public List<Unite> Uniteler { get; set; }
    }

    public class Unite
    {
        public int ID { get; set; }
        public string UNITEKODU { get; set; }
        public string UNITEADI { get; set; }
    }

    public class ReyonResult
    {
        public List<Reyon> Reyonlar { get; set; }
    }

    public class Reyon
    {
        public int ID { get; set; }
        public string REYONKODU { get; set; }
        public string REYONADI { get; set; }
    }

    public class BarkodEtiketItem
    {
        public int ID { get; set; }
        public string ETIKETADI { get; set; }
        public string DOSYAADI { get; set; }
    }

    /// <summary>
    /// A label design and the stocks to print, with ADET labels each.
    /// </summary>
    public class BarkodBasimRequest
    {
        /// <summary>
        /// ETIKETID picks one label design for the whole request; per-stock counts sit in the
        /// Stoklar items.
        /// </summary>
        public int ETIKETID { get; set; }
        public List<BarkodBasimItem> Stoklar { get; set; }
    }

    public class BarkodBasimItem
    {
        public int STOKID { get; set; }
        public int ADET { get; set; }
    }

    /// <summary>
    /// Gathers everything shown for a single stock in one response: one StokBilgisi plus price,
    /// balance and movement lists.
    /// </summary>
    public class UrunIncelemeResult
    {
        public StokBilgisi StokBilgisi { get; set; }
        public List<FiyatBilgisi> FiyatBilgileri { get; set; }
        public List<BakiyeBilgisi> BakiyeBilgileri { get; set; }
        public List<HareketBilgisi> HareketBilgileri { get; set; }
    }
}
