/*
 * Base for the API controllers. It holds the injected UnitOfWork and offers four IslemYap
 * overloads that pass a synchronous or asynchronous delegate, with or without a result, straight
 * to _u.IslemServis.IslemYap.
 */
using System;
using System.Threading.Tasks;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Dapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace RalnoNex.Controllers
{
    public abstract class RalnoNexControllerTemel : ControllerBase
    {
        protected readonly UnitOfWork _u;

        public RalnoNexControllerTemel(UnitOfWork u)
        {
            _u = u;
        }

        /// <summary>
        /// Derived controllers await this call, so their lambdas bind to one of the two
        /// Task-returning overloads rather than the synchronous ones.
        /// </summary>
        protected async Task<IslemSonucu<T>> IslemYap<T>(Func<Task<T>> func)
        {
            var result = await _u.IslemServis.IslemYap(func);
            return result;
        }

        protected async Task<IslemSonucu> IslemYap(Func<Task> func)
        {
            var result = await _u.IslemServis.IslemYap(func);
            return result;
        }

        protected IslemSonucu<T> IslemYap<T>(Func<T> func)
        {
            return _u.IslemServis.IslemYap(func);
        }

        protected IslemSonucu IslemYap(Action func)
        {
            return _u.IslemServis.IslemYap(func);
        }

    }
}
