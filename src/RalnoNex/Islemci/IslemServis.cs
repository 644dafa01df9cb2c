/*
 * Runs a caller's delegate inside try/catch and hands back an IslemSonucu instead of letting an
 * exception escape: a thrown exception sets Basarili to false and adds its Message as a Hata
 * notice, and its type and stack are not kept. Four IslemYap overloads cover async and sync
 * delegates, with or without a value. Basarili, Uyari, Hata and Bilgi add notices to the shared
 * Bildirimler list, and each result is given that same list, not a copy, so later notices also
 * show in earlier results.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalnoNex.Servis;

namespace RalnoNex.Islemci
{
    public class IslemServis : IServis
    {
        /// <summary>
        /// One list per IslemServis instance, added to by every call and never cleared here, so
        /// notices from earlier operations stay in later results.
        /// </summary>
        public List<IslemBildirimi> Bildirimler { get; set; } = new List<IslemBildirimi>();
        public async Task<IslemSonucu<T>> IslemYap<T>(Func<Task<T>> func)
        {
            IslemSonucu<T> islemSonucu = new IslemSonucu<T>();

            try
            {
                // Awaiting inside try is what lets a faulted Task land in the catch; on failure
                // Sonuc stays default(T), e.g. null for a class or 0 for int.
                islemSonucu.Sonuc = await func();
            }
            catch (Exception ex)
            {
                islemSonucu.Basarili = false;
                this.Hata(ex.Message);
            }

            // Assigns the list reference, so this result and the service keep sharing it after
            // return.
            islemSonucu.Bildirimler = this.Bildirimler;

            return islemSonucu;
        }

        public async Task<IslemSonucu> IslemYap(Func<Task> func)
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                await func();
            }
            catch (Exception ex)
            {
                islemSonucu.Basarili = false;
                this.Hata(ex.Message);
            }

            islemSonucu.Bildirimler = this.Bildirimler;

            return islemSonucu;
        }

        /// <summary>
        /// Sync form: on an exception Sonuc keeps default(T), and Basarili is false.
        /// </summary>
        public IslemSonucu<T> IslemYap<T>(Func<T> func)
        {
            IslemSonucu<T> islemSonucu = new IslemSonucu<T>();

            try
            {
                islemSonucu.Sonuc = func();
            }
            catch (Exception ex)
            {
                islemSonucu.Basarili = false;
                this.Hata(ex.Message);
            }

            islemSonucu.Bildirimler = this.Bildirimler;

            return islemSonucu;
        }

        public IslemSonucu IslemYap(Action func)
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                func();
            }
            catch (Exception ex)
            {
                islemSonucu.Basarili = false;
                this.Hata(ex.Message);
            }

            islemSonucu.Bildirimler = this.Bildirimler;

            return islemSonucu;
        }

        private void SonucIsle()
        {

        }
        /// <summary>
        /// Only adds a notice of kind Basarili; it does not set IslemSonucu.Basarili, which starts
        /// true anyway.
        /// </summary>
        public void Basarili(string mesaj)
        {
            Bildirimler.Add(new IslemBildirimi(IslemBildirimTipi.Basarili, mesaj));
        }

        public void Uyari(string mesaj)
        {
            Bildirimler.Add(new IslemBildirimi(IslemBildirimTipi.Uyari, mesaj));
        }

        /// <summary>
        /// Also used by the catch blocks; called on its own it adds an error notice but leaves
        /// Basarili true.
        /// </summary>
        public void Hata(string mesaj)
        {
            Bildirimler.Add(new IslemBildirimi(IslemBildirimTipi.Hata, mesaj));
        }

        public void Bilgi(string mesaj)
        {
            Bildirimler.Add(new IslemBildirimi(IslemBildirimTipi.Bilgi, mesaj));
        }
    }
}
