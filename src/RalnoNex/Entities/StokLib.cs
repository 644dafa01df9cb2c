/*
 * Defines data shapes for stock queries: item detail, prices, per-depot balances and movements,
 * plus lists of checked, deleted and renamed stock codes, groups, balance requests and price rows.
 * The types hold data only; the three list wrappers create their liste in the constructor, so a
 * freshly built wrapper exposes an empty list rather than null. Quantities, prices and balances
 * are doubles, and dates that may be absent are nullable.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace RalnoNex.Entities
{
    //stok detay bilgisi için
    public class StokBilgisi
    {
        public int STOKID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public string BIRIM { get; set; }
        public string BIRIM2 { get; set; }
        public double BIRIMCARPAN2 { get; set; }
        public string BIRIM3 { get; set; }
        public double BIRIMCARPAN3 { get; set; }
        public double BAKIYE { get; set; }
        public double SATISFIYATI { get; set; }
        public double ALISFIYATI { get; set; }
        public int TOPTANKDV { get; set; }
        public int PERAKENDEKDV { get; set; }
        public string TEDARIKCIADI { get; set; }
        public string GRUPADI { get; set; }
        /// <summary>
        /// Nullable, so a missing first entry or last exit date stays null instead of falling back
        /// to DateTime.MinValue.
        /// </summary>
        public DateTime? ILKGIRISTARIHI { get; set; }
        public DateTime? SONCIKISTARIHI { get; set; }
        public string CALISMASEKLI { get; set; }
    }

    //stok detay bilgisi fiyat bilgileri için
    public class FiyatBilgisi
    {
        public string FIYATTIPI { get; set; }
        public double KDVHARIC { get; set; }
        public double KDVDAHIL { get; set; }
        public double KARYUZDE { get; set; }
        /// <summary>
        /// TIP is an integer code whose values are not defined in this class.
        /// </summary>
        public int TIP { get; set; }
    }

    //stok detay bilgisi bakiye bilgileri için
    public class BakiyeBilgisi
    {
        public string DEPOADI { get; set; }
        public double BAKIYE { get; set; }
        /// <summary>
        /// Carries both the depot's own balance and the central balance on one row.
        /// </summary>
        public double MERKEZBAKIYE { get; set; }
        public double FIYAT { get; set; }
        public DateTime? ILKGIRISTARIHI { get; set; }
        public DateTime? SONCIKISTARIHI { get; set; }
        public int RAFGUNU { get; set; }
        public double SATISMIKTARI { get; set; }
        public int KACGUNDEBIRHAREKETEDIYOR { get; set; }
        public int KACGUNDURRAFTABEKLIYOR { get; set; }
        public double SON30GUNLUKSATIS { get; set; }
        public int STOKDEVIRGUNU { get; set; }
        public double SIPARISMIKTARI { get; set; }
        public bool AKTIF { get; set; }
        public bool SIPARISAKTIF { get; set; }
        public double ASGARILIMIT { get; set; }
    }

    //stok detay bilgisi hareket bilgileri için
    public class HareketBilgisi
    {
        public int ID { get; set; }
        public DateTime? BELGETARIHI { get; set; }
        public string HAREKETTIPI { get; set; }
        public string DEPOADI { get; set; }
        public double MIKTAR { get; set; }
        public double TUTAR { get; set; }
    }

    //stok-kontrol için
    public class StokKontrolList
    {
        public StokKontrolList()
        {
            // Created here so callers can Add items without a null check; the public setter can
            // still replace the list.
            liste = new List<StokKontrolItem>();
        }
        public List<StokKontrolItem> liste { get; set; }
    }

    public class StokKontrolItem
    {
        public int ID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
    }

    public class StokDeletedList
    {
        public StokDeletedList()
        {
            liste = new List<StokDeletedItem>();
        }
        public List<StokDeletedItem> liste { get; set; }
    }

    public class StokDeletedItem
    {
        public string STOKKODU { get; set; }
    }

    public class StokUpdatedList
    {
        public StokUpdatedList()
        {
            // Starts empty for the same reason as in StokKontrolList.
            liste = new List<StokUpdatedItem>();
        }
        public List<StokUpdatedItem> liste { get; set; }
    }

    public class StokUpdatedItem
    {
        /// <summary>
        /// Pairs the previous and new stock code with a non-nullable timestamp and a user id.
        /// </summary>
        public int id { get; set; }
        public string ONCEKIKOD { get; set; }
        public string YENIKOD { get; set; }
        public DateTime ISLEMTARIHI { get; set; }
        public int USERID { get; set; }
    }

    public class StokGrupItem
    {
        public int ID { get; set; }
        public string GRUPNO { get; set; }
        public string GRUPADI { get; set; }
        public string GRUPADIADET { get; set; }
    }

    public class StokBakiye
    {
        public double DEPOBAKIYE { get; set; }
        public double MERKEZBAKIYE { get; set; }
        public double GENELBAKIYE { get; set; }
    }

    public class StokBakiyeRequest
    {
        public int DepoId { get; set; }
        /// <summary>
        /// All requested stock ids travel in one string; this class does not define how they are
        /// separated.
        /// </summary>
        public string StokIds { get; set; }
    }

    public class StokBakiyeInfo
    {
        /// <summary>
        /// Holds the same three balances as StokBakiye, keyed by STOKID so rows for several stocks
        /// can be told apart.
        /// </summary>
        public int STOKID { get; set; }
        public double DEPOBAKIYE { get; set; }
        public double MERKEZBAKIYE { get; set; }
        public double GENELBAKIYE { get; set; }
    }

    public class StokFiyatInfo
    {
        public int ID { get; set; }
        public int STOKID { get; set; }
        /// <summary>
        /// Links a stock to one price type; FIYAT is the price for that pair.
        /// </summary>
        public int FIYATTIPID { get; set; }
        public double FIYAT { get; set; }
    }
}
