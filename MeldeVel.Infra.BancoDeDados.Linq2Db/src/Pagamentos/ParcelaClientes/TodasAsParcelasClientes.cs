using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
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
            // Typed views over the raw codes; not columns of the query below.
            fluentMappingBuilder.Entity<ParcelaCliente>().Ignore(p => p.TipoDeDocumento).Ignore(p => p.Status);
        }

        /// <summary>
        /// The customers' open items in SAP's journal lines (JDT1 with a business-partner short name): invoices, credit
        /// notes, payments on account, down payments and manual entries, one row per line. The balance is the line's
        /// open credit less its open debit, so what the company owes the customer is positive.
        /// </summary>
        private static IQueryable<ParcelaCliente> TodasParcelasClientes(LinqToDB.Data.DataConnection db) => db.FromSql<ParcelaCliente>(@"
            SELECT T0.""CreatedBy"" AS ""NumeroInterno"", CAST(IFNULL(NULLIF(T0.""BaseRef"", ''), '0') AS INTEGER) AS ""NumeroDocumento"",
                   0 AS ""NumeroManual"", CAST(IFNULL(NULLIF(T0.""Ref2"", ''), '0') AS INTEGER) AS ""NumeroNota"",
                   CAST(T0.""TransType"" AS INTEGER) AS ""CodigoDoTipoDeDocumento"", T0.""TransType"" AS ""DescricaoTipoDeDocumento"",
                   T0.""ShortName"" AS ""CodigoCliente"", T1.""CardName"" AS ""NomeCliente"",
                   T0.""RefDate"" AS ""DataLancamento"", T0.""DueDate"" AS ""DataVencimento"", T0.""TaxDate"" AS ""DataDocumento"",
                   T0.""Credit"" - T0.""Debit"" AS ""TotalNota"", T0.""Line_ID"" + 1 AS ""NumeroDaParcela"",
                   T0.""Credit"" - T0.""Debit"" AS ""ValorParcela"", T0.""BalDueCred"" - T0.""BalDueDeb"" AS ""SaldoParcela"",
                   T0.""BalDueCred"" - T0.""BalDueDeb"" AS ""TotalAPagar"", IFNULL(T0.""BPLId"", 0) AS ""CodigoDaFilial"",
                   CASE WHEN T0.""BalDueCred"" - T0.""BalDueDeb"" <> 0 THEN 'Aberto' ELSE 'Fechado' END AS ""CodigoDoStatusDaParcela"",
                   T0.""LineMemo"" AS ""Observacao"", T0.""Project"" AS ""Projeto"", 1 AS ""TaxaMoeda"",
                   IFNULL(T0.""FCCurrency"", '') AS ""Moeda"", T1.""PymntBlock"" AS ""CodigoBloqueioPagamento"",
                   T0.""TransId"" AS ""TrasancaoId"", '' AS ""FilialCombo""
              FROM JDT1 T0
             INNER JOIN OCRD T1 ON T1.""CardCode"" = T0.""ShortName"" AND T1.""CardType"" = 'C'");

        /// <summary>
        /// All given filters are ANDed together. Filters whose expression is null are skipped
        /// rather than treated as false.
        /// </summary>
        public List<ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes)
        {
            Expression<Func<ParcelaCliente, bool>> todosOsFiltros = ObterExpressaoDeFiltro(filtroDaParcelaClientes);
            // ToList runs inside the delegate, so rows are loaded during Executar rather than
            // deferred to the caller.
            return this.Executar(_empresaLogada.CompanyDb, db => TodasParcelasClientes(db).Where(todosOsFiltros).ToList());
        }



        /// <summary>
        /// Nulls are dropped and the rest are nested left to right. For example, A, null, B yields
        /// A AND B. No filters, or only null ones, give a filter that keeps every row.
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

            return todosOsFiltros ?? (p => true);
        }


    }
}
