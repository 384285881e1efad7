/*
 * Turns a FiltroSaldoContaContabil request into repository filter objects and passes them as an
 * array to ITodoOsSaldoContaContabil, which returns the balances. ObterPor is the public entry,
 * and ObterFiltros decides which of the three injected filters apply. The filters are the injected
 * instances themselves. Each call overwrites their properties and adds them by reference, so calls
 * on the same service instance share those objects.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil
{
    public class ServicoSaldoContaContabil : IServicoSaldoContaContabil
    {
        private readonly ITodoOsSaldoContaContabil _todoOsSaldoContaContabil;
        private readonly IFiltroSaldoContaContabilPorContaCaixa _filtroSaldoContaContabilPorContaCaixa;
        private readonly IFiltroSaldoContaContabilPorContas _filtroSaldoContaContabilPorContas;
        private readonly IFiltroSaldoContaContabilPorDataBase _filtroSaldoContaContabilPorDataBase;

        public ServicoSaldoContaContabil(ITodoOsSaldoContaContabil todoOsSaldoContaContabil,
            IFiltroSaldoContaContabilPorContaCaixa filtroSaldoContaContabilPorContaCaixa,
            IFiltroSaldoContaContabilPorContas filtroSaldoContaContabilPorContas,
            IFiltroSaldoContaContabilPorDataBase filtroSaldoContaContabilPorDataBase)
        {
            _todoOsSaldoContaContabil = todoOsSaldoContaContabil;
            _filtroSaldoContaContabilPorContaCaixa = filtroSaldoContaContabilPorContaCaixa;
            _filtroSaldoContaContabilPorContas = filtroSaldoContaContabilPorContas;
            _filtroSaldoContaContabilPorDataBase = filtroSaldoContaContabilPorDataBase;
        }

        /// <summary>
        /// Example: ContasCaixa false, Contas {"1.1", "1.2"} and DataBase null give an array
        /// holding only the accounts filter, with those two accounts.
        /// </summary>
        public List<SaldoContaContabil> ObterPor(FiltroSaldoContaContabil filtro)
        {
            var filtros = ObterFiltros(filtro);

            return _todoOsSaldoContaContabil.ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Filters are added in a fixed order: cash flag, accounts, base date. Each is added only
        /// when the request sets that criterion, so a request with none gives an empty list.
        /// </summary>
        private List<IFiltroSaldoContaContabil> ObterFiltros(FiltroSaldoContaContabil filtro)
        {
            var retorno = new List<IFiltroSaldoContaContabil>();

            if (filtro.ContasCaixa)
            {
                _filtroSaldoContaContabilPorContaCaixa.ContaCaixa = filtro.ContasCaixa;
                retorno.Add(_filtroSaldoContaContabilPorContaCaixa);
            }

            // Contas must not be null, because Any throws on a null sequence.
            if (filtro.Contas.Any())
            {
                // The injected filter's list is cleared before AddRange, so a reused instance
                // holds only the accounts of the current call.
                _filtroSaldoContaContabilPorContas.Contas.Clear();
                _filtroSaldoContaContabilPorContas.Contas.AddRange(filtro.Contas);
                retorno.Add(_filtroSaldoContaContabilPorContas);
            }

            // Without a base date, the date filter is left out rather than given a default value.
            if (filtro.DataBase == null)
                return retorno;

            _filtroSaldoContaContabilPorDataBase.DataBase = filtro.DataBase.To<System.DateTime>();
            retorno.Add(_filtroSaldoContaContabilPorDataBase);

            return retorno;
        }
    }
}
