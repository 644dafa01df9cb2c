/*
 * Flat result shape for a tradesperson lookup, combining contact details, address parts, tax and
 * bank identifiers, and ordering and payment options in one object.
 */
namespace RalnoNex.DTO
{
    public class EsnafSorguSonucu
    {
        public int Id { get; set; }
        public string EPosta { get; set; }
        public string YetkiliAdi { get; set; }
        public string Telefon { get; set; }
        public string CepTelefonu { get; set; }
        public string LogoUrl { get; set; }
        public string BannerUrl { get; set; }
        /// <summary>
        /// Like the other bool flags here, Aktif is false unless the source sets it.
        /// </summary>
        public bool Aktif { get; set; }
        public string AdresTanim { get; set; }
        public string AcikAdres { get; set; }
        public string AdresTarifi { get; set; }
        public string Mahalle { get; set; }
        public string Semt { get; set; }
        public string Ilce { get; set; }
        public string Il { get; set; }
        public string Isim { get; set; }
        public string VergiNo { get; set; }
        public string VergiDairesi { get; set; }
        public string IbanNo { get; set; }
        public bool PaketServis { get; set; }
        public bool NakitOdeme { get; set; }
        public bool KrediOdeme { get; set; }
        public bool OnlineKrediKartiOdeme { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Decimal keeps the minimum order amount exact; it is 0 when not set.
        /// </summary>
        public decimal MinimumSiparisTutari { get; set; }
    }
}
