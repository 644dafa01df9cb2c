/*
 * Small lookup and settings shapes: warehouses, a device's IMEI and name, log entries, settings,
 * per-form permission flags, price types, a cost price with KDV, MalToplamaNedeni records, print
 * list entries, and one-field ID and VALUE rows. Depolar, FiyatTipleri and PrintListResult only
 * wrap lists of their rows.
 */
using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class Depolar
    {
        public List<Depo> depo { get; set; }
    }

    /// <summary>
    /// ISMERKEZ is a bool here but an int on CariAdres, so the two cannot be copied into each other
    /// without a conversion.
    /// </summary>
    public class Depo
    {
        public int ID { get; set; }
        public int SUBEID { get; set; }
        public string DEPOKODU { get; set; }
        public string DEPOADI { get; set; }
        public int MASRAFMERKEZIID { get; set; }
        public string CONNSTR { get; set; }
        public bool ISMERKEZ { get; set; }
    }

    public class LisansCihazBilgisi
    {
        public string IMEI { get; set; }
        public string CIHAZADI { get; set; }
    }

    /// <summary>
    /// Identifies the user twice, by USERID and by USERCODE; ISLEMTARIHI is non-nullable, so an
    /// unset one reads DateTime.MinValue.
    /// </summary>
    public class Log
    {
        public int ID { get; set; }
        public int FORMID { get; set; }
        public string FORM { get; set; }
        public string ISLEMTIPI { get; set; }
        public string ISLEMTIPIACIKLAMA { get; set; }
        public string ONCEKIKOD { get; set; }
        public string YENIKOD { get; set; }
        public int USERID { get; set; }
        public string USERCODE { get; set; }
        public DateTime ISLEMTARIHI { get; set; }
    }

    /// <summary>
    /// VALUE is a string for every setting, so numeric or flag settings arrive as text and must be
    /// parsed by the code that reads them; SettingsResponse lacks PARAMETRE and
    /// UserElTerminaliSettings lacks NAME.
    /// </summary>
    public class Settings
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public string PARAMETRE { get; set; }
        public string DESCRIPTION { get; set; }
        public string VALUE { get; set; }
    }

    /// <summary>
    /// One row per FORMID with five separate bool flags; a form with no row has no flags here at
    /// all, so the reader decides what that means.
    /// </summary>
    public class Yetki
    {
        public int FORMID { get; set; }
        public string FORMADI { get; set; }
        public bool ISBROWSE { get; set; }
        public bool ISDELETE { get; set; }
        public bool ISUPDATE { get; set; }
        public bool ISINSERT { get; set; }
        public bool ISPRINT { get; set; }
    }

    public class FiyatTipleri
    {
        public List<FiyatTipi> fiyattipi { get; set; }
    }

    public class FiyatTipi
    {
        public int ID { get; set; }
        public string FIYATTIPI { get; set; }
        /// <summary>
        /// ALISSATIS and KDVDURUMU are free strings, so their allowed values are not fixed by this
        /// type.
        /// </summary>
        public string ALISSATIS { get; set; }
        public string KDVDURUMU { get; set; }
    }

    /// <summary>
    /// KDV is a double here, while FaturaDetayRow.KDV and IrsaliyeDetayRow.KDV are ints.
    /// </summary>
    public class MaliyetFiyati
    {
        public double MALIYETFIYATI { get; set; }
        public double KDV { get; set; }
    }


    /// <summary>
    /// TIP is an int carried with the text TIPACIKLAMA; the audit dates are non-nullable, so unset
    /// ones read DateTime.MinValue.
    /// </summary>
    public class MalToplamaNedeni
    {
        public int ID { get; set; }
        public int TIP { get; set; }
        public string TIPACIKLAMA { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        public DateTime CREATEDATE { get; set; }
        public int CREATEUSERID { get; set; }
        public DateTime CHANGEDATE { get; set; }
        public int CHANGEUSERID { get; set; }
    }



    public class PrintListResult
    {
        public List<PrintItem> printList { get; set; }
    }

    public class PrintItem
    {
        public string ACIKLAMA { get; set; }
        public string DOSYAADI { get; set; }
        public string PROCEDURES { get; set; }
    }

    /// <summary>
    /// One-field rows for results made of just an ID or just a VALUE; an unset ID reads 0 and an
    /// unset VALUE reads null.
    /// </summary>
    public class IdItem
    {
        public int ID { get; set; }
    }

    public class ValueItem
    {
        public string VALUE { get; set; }
    }
}
