/*
 * Outcome of an IslemServis call: a success flag, the notices, and in the generic form the
 * returned value.
 */
using System.Collections.Generic;

namespace RalnoNex.Islemci
{
    public class IslemSonucu
    {
        public List<IslemBildirimi> Bildirimler { get; set; }
        /// <summary>
        /// Starts true; IslemServis sets it false only when the delegate throws.
        /// </summary>
        public bool Basarili { get; set; } = true;
    }

    public class IslemSonucu<T> : IslemSonucu
    {
        public T Sonuc { get; set; }
    }

}
