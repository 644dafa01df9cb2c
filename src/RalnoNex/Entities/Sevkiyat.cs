using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class SevkiyatList
    {
        public List<SevkiyatListRow> Satirlar { get; set; }
    }

    /// <summary>
    /// A slip line to pick; SEVKIYATMIKTARI is what is picked so far.
    /// </summary>
    public class SevkiyatListRow : DepoFisTopluDetayRow
    {
        public int DEPOFISID { get; set; }
        public string BELGEKODU { get; set; }
    }

    /// <summary>
    /// A shipment line: the picked quantity of slip line DEPOFISDETAYID, with NEDENID when short.
    /// </summary>
    public class Sevkiyat
    {
        public int ID { get; set; }
        public int DEPOFISDETAYID { get; set; }
        public int STOKID { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public double BIRIMCARPAN { get; set; }
        public int NEDENID { get; set; }
        public int ISDELETE { get; set; }
    }

    public class SevkiyatKayitRequest
    {
        public int DEPOFISID { get; set; }
        public List<Sevkiyat> detay { get; set; }
    }

    /// <summary>
    /// The picked MIKTAR and NEDENID of slip lines DEPOFISDETAYID, in the lines' units.
    /// </summary>
    public class MalToplamaRequest
    {
        public int DEPOFISID { get; set; }
        public List<Sevkiyat> detay { get; set; }
    }

    public class MasrafTipi
    {
        public int ID { get; set; }
        public string MASRAFADI { get; set; }
        public string GRUPADI { get; set; }
        public int DAGILIMSEKLI { get; set; }
    }

    /// <summary>
    /// MIKROBELGENO is the slip's document in the outside accounting system.
    /// </summary>
    public class MikroUpdateRequest
    {
        public int ID { get; set; }
        public string MIKROBELGENO { get; set; }
    }

    public class DepoFisDetay
    {
        public int ID { get; set; }
        public int DEPOFISID { get; set; }
        public int KALEMNO { get; set; }
        public int STOKID { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double BIRIMFIYATI { get; set; }
    }

    public class UrunSevkMukerrerRequest
    {
        public int DEPOFISID { get; set; }
        public int STOKID { get; set; }
    }

    /// <summary>
    /// MIKTAR: what is picked of the stock on the slip so far, in base units.
    /// </summary>
    public class UrunSevkMukerrerResponse
    {
        public int ISMUKERRER { get; set; }
        public double MIKTAR { get; set; }
    }

    public class SevkiyatKabulList
    {
        public List<SevkiyatKabulRow> Satirlar { get; set; }
    }

    /// <summary>
    /// A shipment line (ID) with its accepted quantity KABULMIKTARI, both in the line's unit.
    /// </summary>
    public class SevkiyatKabulRow
    {
        public int ID { get; set; }
        public int DEPOFISID { get; set; }
        public string BELGEKODU { get; set; }
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public double MIKTAR { get; set; }
        public int BIRIMID { get; set; }
        public string BIRIM { get; set; }
        public double BIRIMCARPAN { get; set; }
        public double KABULMIKTARI { get; set; }
    }

    public class SevkiyatKabulKayitRequest
    {
        public List<SevkiyatKabulRow> detay { get; set; }
    }
}
