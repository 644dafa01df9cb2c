/*
 * Hands out application services by resolving each one from the IServiceProvider on every property
 * read, so nothing is cached here and whether two reads return the same object depends on how the
 * type was registered. An unregistered type yields null from its property. Dispose only writes a
 * console line; it does not dispose the provider or any resolved service.
 */
using System;
using RalnoNex.Islemci;
using Microsoft.Extensions.DependencyInjection;

namespace RalnoNex.Servis
{
    public class UnitOfWork : IServis, IDisposable
    {
        public UnitOfWork(IServiceProvider provider)
        {
            Provider = provider;
        }

        /// <summary>
        /// Each property calls ServisGetir on every get, so callers that need one instance across
        /// several steps should keep the returned reference.
        /// </summary>
        public IAktifKullanici AktifKullanici => ServisGetir<IAktifKullanici>();
        public GenelServis GenelServis => ServisGetir<GenelServis>();
        public CariServis CariServis => ServisGetir<CariServis>();
        public StokServis StokServis => ServisGetir<StokServis>();
        public SiparisServis SiparisServis => ServisGetir<SiparisServis>();
        public SatisServis SatisServis => ServisGetir<SatisServis>();
        public IrsaliyeServis IrsaliyeServis => ServisGetir<IrsaliyeServis>();
        public FaturaServis FaturaServis => ServisGetir<FaturaServis>();
        public SevkiyatKabulServis SevkiyatKabulServis => ServisGetir<SevkiyatKabulServis>();
        public SevkiyatServis SevkiyatServis => ServisGetir<SevkiyatServis>();
        public SayimServis SayimServis => ServisGetir<SayimServis>();
        /// <summary>
        /// If IslemServis resolves to a fresh instance each time, notices added through one read
        /// are not in the Bildirimler of another.
        /// </summary>
        public IslemServis IslemServis => ServisGetir<IslemServis>();
        public KullaniciServis KullaniciServis => ServisGetir<KullaniciServis>();
        public ISmsServis SmsServis => ServisGetir<ISmsServis>();
        public JwtTokenServis JwtTokenServis => ServisGetir<JwtTokenServis>();

        private IServiceProvider Provider { get; }

        private T ServisGetir<T>()
        {
            // GetService<T> returns null when T is not registered, rather than throwing.
            return Provider.GetService<T>();
        }

        public void Dispose()
        {
            // Writes a line to the console and releases nothing else.
            Console.WriteLine("Disposing");
        }
    }
}
