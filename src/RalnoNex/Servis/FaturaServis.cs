using System.Data;

namespace RalnoNex.Servis
{
    public class FaturaServis : ServisTemel
    {
        public FaturaServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
