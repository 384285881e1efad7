/*
 * Repository for payment orders, working against the database named by the logged-in company's
 * CompanyDb on every call. Reads all go through ObterQuery, which projects each order row and adds
 * two totals taken from its payment lines. Each public read adds its own Where or FirstOrDefault
 * to that query and materializes the result inside the Executar lambda. Inserts, deletes and
 * updates go to the base repository's methods with the same company database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Configuration;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento
{
    public class TodasAsOrdensDePagamento : Repositorio<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>, ITodasAsOrdensDePagamento
    {
        /// <summary>
        /// Gives the CompanyDb value that every read and write below is sent to.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// The transaction control goes only to the base repository. This class keeps the company
        /// context for itself.
        /// </summary>
        public TodasAsOrdensDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorStatus(StatusDaOrdemDePagamentoEnum tiposDeStatus)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // Filtering on the projected StatusId composes with the projection, so it stays
                // part of the same query.
                var ordensDePagamento = ObterQuery(db);
                return ordensDePagamento.Where(x => x.StatusId == (int)tiposDeStatus).ToList();
            });
        }

        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(params IFiltraOrdemDePagamento[] filtros)
        {
            // The filter expression is built before Executar opens the connection. A null result
            // means no filter applies, so every order of the company is returned.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);

                return todosOsFiltros != null ? ordensDePagamento.Where(todosOsFiltros).ToList() : ordensDePagamento.ToList();
            });
        }

        private IQueryable<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterQuery(DataConnection db)
        {
            // Both tables read the payment lines. Each one feeds one correlated subquery in the
            // projection below.
            var queryLinha = ObterTabela<PagamentoDaOrdemDePagamento>(db);
            var queryLinha2 = ObterTabela<PagamentoDaOrdemDePagamento>(db);

            var ordensDePagamento = ObterTabela<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>(db);
            var query = from qor in ordensDePagamento
                        select new Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento
                        {
                            Codigo = qor.Codigo,
                            CodigoDoContratoBancario = qor.CodigoDoContratoBancario,
                            NomeDoArquivo = qor.NomeDoArquivo,
                            DataDeCriacao = qor.DataDeCriacao,
                            StatusId = qor.StatusId,
                            CodigoDoUsuario = qor.CodigoDoUsuario,
                            Aprovado = qor.Aprovado,
                            Motivo = qor.Motivo,
                            TotalAssinaturas = qor.TotalAssinaturas,
                            ValorTotal = qor.ValorTotal,
                            DataArquivo = qor.DataArquivo,
                            ErroProcessoVan = qor.ErroProcessoVan,
                            LogProcessoVan = qor.LogProcessoVan,
                            QuantidadeDeTitulos = queryLinha.Count(x => x.CodigoDaOrdemDePagamento == qor.Codigo),
                            TipoDePagamentoId = qor.TipoDePagamentoId,
                            PermitirRiscoSacado = qor.PermitirRiscoSacado,
                            ValorTotalPagamentos = queryLinha2.Where(x => x.CodigoDaOrdemDePagamento == qor.Codigo).Sum(x => x.TotalDoPagamento),
                            NumeroDaNota = qor.NumeroDaNota,
                            SerieStr = qor.SerieStr
                        };

            // The query is returned unexecuted, so callers can add clauses to it before ToList
            // runs it.
            return query;
        }

        private
        static System.Linq.Expressions.Expression<Func<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>>
            ObterExpressaoDeFiltro(params IFiltraOrdemDePagamento[] filtros)
        {
            // This stays null when filtros is empty or when every filter yields a null expression.
            System.Linq.Expressions.Expression<Func<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>> todosOsFiltros = null;

            // An explicit null array throws here. Calling the method with no arguments gives an
            // empty array and a null result.
            foreach (var filtro in filtros)
            {
                var filtroAtual = filtro.ObterExpressaoLambdaParaFiltro();
                if (filtroAtual != null)
                    todosOsFiltros = todosOsFiltros != null ? todosOsFiltros.CombinarComAClausulaAnd(filtroAtual) : filtroAtual;
            }

            return todosOsFiltros;
        }

        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorContrato(int codigoDoContrato)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);
                return ordensDePagamento.Where(o => o.CodigoDoContratoBancario == codigoDoContrato).ToList();
            });
        }

        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorStatus(int codigoDoContrato, StatusDaOrdemDePagamentoEnum tiposDeStatus)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);
                return ordensDePagamento.Where(o => o.CodigoDoContratoBancario == codigoDoContrato && o.StatusId == (int)tiposDeStatus).ToList();
            });
        }

        public Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ObterPeloCodigo(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);
                // Returns null when no order has this code.
                return ordensDePagamento.FirstOrDefault(o => o.Codigo == codigo);
            });
        }

        public int Incluir(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            // The identity value from the base insert is converted to int and returned as the new
            // order's code.
            return Convert.ToInt32(IncluirComIdentity(_empresaLogada.CompanyDb, ordemDePagamento));
        }

        public void Remover(int codigo)
        {
            // Deletes by a predicate on Codigo, so only the order with that code is matched.
            Remover(_empresaLogada.CompanyDb, (c) => c.Codigo == codigo);
        }

        public void Atualizar(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            // The single order is wrapped in a one-element array to reuse the batch overload of
            // the base Atualizar.
            Atualizar(_empresaLogada.CompanyDb, new[] { ordemDePagamento });
        }

        public void Atualizar(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            // A null list throws here, on ToArray, before anything reaches the database.
            Atualizar(_empresaLogada.CompanyDb, ordensDePagamento.ToArray());
        }

        public bool ExisteOrdemComNomeDeArquivo(string novoNomeDeArquivo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);
                // Existence is checked through a non-null first match on an exact file-name
                // comparison.
                return ordensDePagamento.FirstOrDefault(o => o.NomeDoArquivo == novoNomeDeArquivo) != null;
            });
        }

        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(List<int> codigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var ordensDePagamento = ObterQuery(db);
                // Contains on the captured list turns into a membership test in the query. Only
                // orders whose code is in codigos are returned.
                return ordensDePagamento.Where(c => codigos.Contains(c.Codigo)).ToList();
            });
        }
    }
}
