using System.Data;

namespace RalnoNex.Servis
{
    public class SayimServis : ServisTemel
    {
        public SayimServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
