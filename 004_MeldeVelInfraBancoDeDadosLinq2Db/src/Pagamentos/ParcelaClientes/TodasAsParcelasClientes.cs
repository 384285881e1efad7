using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes
{
    /// <summary>
    /// Repository for customer installments. Every query runs against the logged-in company's
    /// database.
    /// </summary>
    public class TodasAsParcelasClientes : Repositorio<ParcelaCliente>, ITodasAsParcelasClientes
    {
        private const int ValorZero = 0;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

        public TodasAsParcelasClientes(IControleDeTransacao controleDeTransacao,IEmpresaLogada empresaLogada, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// All given filters are ANDed together. Filters whose expression is null are skipped
        /// rather than treated as false.
        /// </summary>
        public List<ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes)
        {
            Expression<Func<ParcelaCliente, bool>> todosOsFiltros = ObterExpressaoDeFiltro(filtroDaParcelaClientes);
            // ToList runs inside the delegate, so rows are loaded during Executar rather than
            // deferred to the caller.
            return this.Executar(_empresaLogada.CompanyDb, _ => TodasParcelasClientes.Where(todosOsFiltros).ToList());
        }



        /// <summary>
        /// Nulls are dropped and the rest are nested left to right. For example, A, null, B yields
        /// A AND B. No filters, or only null ones, leave the result null.
        /// </summary>
        private static Expression<Func<ParcelaCliente, bool>> ObterExpressaoDeFiltro(params IFiltroParcelaCliente[] filtros)
        {
            Expression<Func<ParcelaCliente, bool>> todosOsFiltros = null;

            foreach (IFiltroParcelaCliente filtro in filtros)
            {
                Expression<Func<ParcelaCliente, bool>> filtroAtual = filtro.ObterExpressaoLambdaParaFiltro();

                if (filtroAtual != null)
                    todosOsFiltros = todosOsFiltros != null
                        ? todosOsFiltros.CombinarComAClausulaAnd(filtroAtual)
                        : filtroAtual;
            }

            return todosOsFiltros;
        }


    }
}
