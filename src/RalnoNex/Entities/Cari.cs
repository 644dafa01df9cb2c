/*
 * Holds a Cari record and its CariAdres rows, with CariAdresResult wrapping the addresses as one
 * list; flags such as ISEFATURA, ISAKTIF and ISMERKEZ are ints, not bools.
 */
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class Cari
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
        public string CARIADI { get; set; }
        public string VERGINO { get; set; }
        public int SATISFIYATTIPID { get; set; }
        public double BAKIYE { get; set; }
        public int ISEFATURA { get; set; }
        public int ISAKTIF { get; set; }
    }

    public class CariAdresResult
    {
        public List<CariAdres> CariAdresler { get; set; }
    }

    public class CariAdres
    {
        public int ID { get; set; }
        /// <summary>
        /// An address row has no address-kind field beyond ISMERKEZ and ROTANO, and links to its
        /// owner only through the int CARIID.
        /// </summary>
        public int CARIID { get; set; }
        public string ADRES { get; set; }
        /// <summary>
        /// ISMERKEZ is an int here but a bool on Depo, so copying between the two needs an explicit
        /// conversion.
        /// </summary>
        public int ISMERKEZ { get; set; }
        public int ROTANO { get; set; }
    }
}
