using System;
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    /// <summary>
    /// Sales order with its header and lines; siparisRows may be null.
    /// </summary>
    public class SatisSiparisList
    {
        public SatisSiparisMainRow siparisMain { get; set; }
        public List<SatisSiparisDetayRow> siparisRows { get; set; }
    }
    /// <summary>
    /// Order header summary; TOPLAMTUTAR is double.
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
}
