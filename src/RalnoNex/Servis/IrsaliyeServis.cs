using System.Data;

namespace RalnoNex.Servis
{
    public class IrsaliyeServis : ServisTemel
    {
        public IrsaliyeServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
