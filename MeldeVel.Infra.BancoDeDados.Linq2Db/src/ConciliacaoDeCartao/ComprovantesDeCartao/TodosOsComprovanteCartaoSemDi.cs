/*
 * Reads card receipt rows from the connected SAP company database and writes back changes to them,
 * through a linq2db repository. Every query and update runs inside the base class's Executar, with
 * the database given by _empresaDoSapConectada.CompanyDb. Reads load the whole mapped table, match
 * by id, document number or a list of ids, or apply a combined filter expression. On non-HANA
 * connections, the filter read and every update first send SET DATEFORMAT YMD. Atualizar sends
 * each receipt through three update routines, and only the one that matches the receipt's action
 * type writes anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using DataConnection = MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DataConnection;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao
{
    /// <summary>
    /// Reads use ComprovanteDeCartaoSap as the entity type, while the update routines write through
    /// the ComprovanteCartaoAtualizar mapping.
    /// </summary>
    public class TodosOsComprovanteCartaoSemDi
        : Repositorio<ComprovanteDeCartaoSap>, ITodosComprovanteDeCartaoDoSap
    {
        /// <summary>
        /// Supplies CompanyDb, the database every Executar call targets.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Decides whether the SQL Server-only statement and hint are sent; they are skipped when
        /// IsHana() is true.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

        public TodosOsComprovanteCartaoSemDi(IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        /// <summary>
        /// Leaves the fluent mapping builder untouched, so this repository registers no mappings of
        /// its own.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Returns the first row whose Id equals id, or the type's default when no row matches.
        /// </summary>
        public ComprovanteDeCartaoSap ObterPor(int id)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var todosOsComprovanteCartao = ObterTabela(db);
                return todosOsComprovanteCartao.FirstOrDefault(c => c.Id == id);
            });
        }

        /// <summary>
        /// Combines all filters with AND and returns the matching receipts; with no filters, or
        /// only filters that give no expression, every row is returned.
        /// </summary>
        public List<ComprovanteDeCartaoSap> ObterPor(params IFiltroComprovanteDeCartao[] filtros)
        {
            var todosOsFiltros = MontaExpressaoDeFiltro(filtros);

            // Captured and assigned inside the lambda, so the method returns this variable rather
            // than Executar's result.
            var contasReceber = new List<ComprovanteDeCartaoSap>();
            Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                // The non-HANA branch runs before the query because both statements below are SQL
                // Server syntax that HANA would not accept.
                if (!_tiposDeConexaoComBancoDeDados.IsHana())
                {
                    // Makes the session read date literals as year-month-day for the rest of this
                    // connection's work.
                    db.Execute("SET DATEFORMAT YMD;");

                    // Compile() turns the expression into a delegate, so Where binds to
                    // Enumerable.Where: the whole table is read (with the nolock hint) and
                    // filtered in memory.
                    contasReceber = todosOsFiltros != null
                        ? db.GetTable<ComprovanteDeCartaoSap>().With("nolock").Where(todosOsFiltros.Compile()).ToList()
                        : db.GetTable<ComprovanteDeCartaoSap>().With("nolock").ToList();

                    return contasReceber;
                }

                // HANA path: the same in-memory filtering, with no table hint.
                contasReceber = todosOsFiltros != null
                    ? db.GetTable<ComprovanteDeCartaoSap>().Where(todosOsFiltros.Compile()).ToList()
                    : db.GetTable<ComprovanteDeCartaoSap>().ToList();
                return contasReceber;
            });

            return contasReceber;
        }

        /// <summary>
        /// Builds one predicate from the filters by joining their expressions with
        /// CombinarComAClausulaAnd. Filters whose expression is null are skipped, and the result is
        /// null when none give one. For example, filters A (null), B and C give B AND C.
        /// </summary>
        private static System.Linq.Expressions.Expression<System.Func<ComprovanteDeCartaoSap, bool>>
            MontaExpressaoDeFiltro(
                params IFiltroComprovanteDeCartao[] filtros)
        {
            System.Linq.Expressions.Expression<System.Func<ComprovanteDeCartaoSap, bool>> expressionFiltro = null;

            foreach (var filtro in filtros)
            {
                // A direct cast, so any IFiltroComprovanteDeCartao that is not a
                // FiltroComprovanteDeCartao throws InvalidCastException here.
                var filtroDeComprovanteDeCartao = (FiltroComprovanteDeCartao) filtro;
                var expression = filtroDeComprovanteDeCartao.ObterExpressaoLambdaParaFiltro();

                // The first non-null expression becomes the seed, and later ones are ANDed onto it
                // in order.
                if (expression != null)
                    expressionFiltro = expressionFiltro != null
                        ? expressionFiltro.CombinarComAClausulaAnd(expression)
                        : expression;
            }

            return expressionFiltro;
        }

        /// <summary>
        /// Reads from the named view instead of the mapped table and keeps rows whose DocNumero
        /// equals the given number.
        /// </summary>
        public List<ComprovanteDeCartaoSap> ObterPorContasAReceber(int numeroContasReceber)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                // TableName overrides the mapped name for this query only.
                var todosOsComprovanteCartao = ObterTabela(db).TableName("IV_IB_View_ComprovanteDeCartaoSap");

                var todasContasReceber = todosOsComprovanteCartao
                    .Where(x => x.DocNumero == numeroContasReceber);

                return todasContasReceber.ToList();
            });
        }

        /// <summary>
        /// Same view as ObterPorContasAReceber, keeping rows whose Id is in comprovantesIds;
        /// linq2db turns the Contains into a list test in the query.
        /// </summary>
        public List<ComprovanteDeCartaoSap> ObterPorComprovantesIds(List<int> comprovantesIds)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var todosOsComprovanteCartao = ObterTabela(db).TableName("IV_IB_View_ComprovanteDeCartaoSap");

                var todasContasReceber = todosOsComprovanteCartao
                    .Where(x => comprovantesIds.Contains(x.Id));

                return todasContasReceber.ToList();
            });
        }

        /// <summary>
        /// Loads every row of the mapped table with no filter or hint.
        /// </summary>
        public List<ComprovanteDeCartaoSap> ObterTodas()
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var todosOsComprovanteCartao = ObterTabela(db);
                return todosOsComprovanteCartao.ToList();
            });
        }

        /// <summary>
        /// Each receipt gets its own Executar call, so the date-format statement is sent again
        /// before every receipt.
        /// </summary>
        public void Atualizar(List<ComprovanteDeCartaoSap> comprovantesDeCartao)
        {
            foreach (var comprovanteDeCartao in comprovantesDeCartao)
            {
                Executar<ComprovanteCartaoAtualizar>(_empresaDoSapConectada.CompanyDb, db =>
                {
                    if (!_tiposDeConexaoComBancoDeDados.IsHana()) db.Execute("SET DATEFORMAT YMD;");

                    // All three routines are called, but each returns at once unless
                    // TipoDeAcaoEnum matches its own action, so at most one of them updates a
                    // receipt.
                    AtualizarReconhecimentoVendaSeNecessario(comprovanteDeCartao, db);
                    AtualizarReconhecimentoPagamentoSeNecessario(comprovanteDeCartao, db);
                    AtualizarReconhecimentoCancelamentoSeNecessario(comprovanteDeCartao, db);

                    // The lambda must return a ComprovanteCartaoAtualizar; no caller uses it, so
                    // null is returned.
                    return null;
                });
            }
        }

        /// <summary>
        /// Writes the cancellation columns for a receipt whose action is Cancelamento. It leaves
        /// Reconhecido and the bank fields untouched, and writes DataDoProcesso without date
        /// cleanup.
        /// </summary>
        private void AtualizarReconhecimentoCancelamentoSeNecessario(ComprovanteDeCartaoSap comprovanteDeCartao,
            DataConnection db)
        {
            if (comprovanteDeCartao.TipoDeAcaoEnum != TipoAcaoDeComprovanteDeCartaoEnum.Cancelamento) return;

            // A date equal to DateTime.MinValue or to 1899-12-30 is treated as empty and stored as
            // DateTime.MinValue.
            var dataReconhecimento = comprovanteDeCartao.DataDoReconhecimento == System.DateTime.MinValue ||
                                     comprovanteDeCartao.DataDoReconhecimento ==
                                     new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDoReconhecimento;

            var dataResumoVenda = comprovanteDeCartao.DataDoResumoDeVenda == System.DateTime.MinValue ||
                                  comprovanteDeCartao.DataDoResumoDeVenda ==
                                  new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDoResumoDeVenda;


            // Unlike the other dates, an empty due date falls back to the raw DataDoCancelamento.
            // For example, a due date of 1899-12-30 and a cancellation date D store D as the due
            // date.
            var dataDeVencimento = comprovanteDeCartao.DataDeVencimento == System.DateTime.MinValue ||
                                   comprovanteDeCartao.DataDeVencimento ==
                                   new DateTime(1899, 12, 30)
                ? comprovanteDeCartao.DataDoCancelamento
                : comprovanteDeCartao.DataDeVencimento;

            var dataDoCancelamento = comprovanteDeCartao.DataDoCancelamento == System.DateTime.MinValue ||
                                     comprovanteDeCartao.DataDoCancelamento ==
                                     new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDoCancelamento;


            // Where plus Update issues one UPDATE against the rows with this Id, setting only the
            // listed columns and leaving the rest unchanged.
            ObterTabela<ComprovanteCartaoAtualizar>(db).Where(x => x.Id == comprovanteDeCartao.Id)
                .Update(u => new ComprovanteCartaoAtualizar
                {
                    MovimentoVendaId = comprovanteDeCartao.MovimentoVendaId,
                    MovimentoPagamentoId = comprovanteDeCartao.MovimentoPagamentoId,
                    DataDeVencimento = dataDeVencimento,
                    NumeroDoDocNsu = comprovanteDeCartao.NumeroDoDocNsu,
                    NumeroDoResumoDeVenda = comprovanteDeCartao.NumeroDoResumoDeVenda,
                    DataDoResumoDeVenda = dataResumoVenda,
                    DataCancelamento = dataDoCancelamento,
                    DataReconhecimento = dataReconhecimento,
                    MotivoCancelamento = comprovanteDeCartao.MotivoDoCancelamento,
                    OrigemCancelamento = comprovanteDeCartao.OrigemDoCancelamento,
                    NumeroDoProcessoDeChargeBack = comprovanteDeCartao.NumeroDoProcessoDeChargeBack,
                    DataDoProcesso = comprovanteDeCartao.DataDoProcesso,
                    ConciliadoManual = comprovanteDeCartao.ConciliadoManual,
                    Comprovante = comprovanteDeCartao.Comprovante,
                    Parcela = comprovanteDeCartao.Parcela
                });
        }

        /// <summary>
        /// Writes the sale columns, including recognition, bank details and due date, for a receipt
        /// whose action is Venda.
        /// </summary>
        private void AtualizarReconhecimentoVendaSeNecessario(ComprovanteDeCartaoSap comprovanteDeCartao,
            DataConnection db)
        {
            if (comprovanteDeCartao.TipoDeAcaoEnum != TipoAcaoDeComprovanteDeCartaoEnum.Venda) return;

            // The same empty-date rule as in the cancellation routine: MinValue or 1899-12-30
            // becomes MinValue.
            var dataReconhecimento = comprovanteDeCartao.DataDoReconhecimento == System.DateTime.MinValue ||
                                     comprovanteDeCartao.DataDoReconhecimento ==
                                     new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDoReconhecimento;

            var dataResumoVenda = comprovanteDeCartao.DataDoResumoDeVenda == System.DateTime.MinValue ||
                                  comprovanteDeCartao.DataDoResumoDeVenda ==
                                  new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDoResumoDeVenda;

            // Here an empty due date stays MinValue, with no fallback to another date.
            var dataDeVencimento = comprovanteDeCartao.DataDeVencimento == System.DateTime.MinValue ||
                                   comprovanteDeCartao.DataDeVencimento ==
                                   new DateTime(1899, 12, 30)
                ? System.DateTime.MinValue
                : comprovanteDeCartao.DataDeVencimento;

            // Writes MovimentoVendaId but not MovimentoPagamentoId, which the payment routine
            // sets.
            ObterTabela<ComprovanteCartaoAtualizar>(db).Where(x => x.Id == comprovanteDeCartao.Id)
                .Update(u => new ComprovanteCartaoAtualizar
                {
                    MovimentoVendaId = comprovanteDeCartao.MovimentoVendaId,
                    Reconhecido = comprovanteDeCartao.Reconhecido,
                    DataReconhecimento = dataReconhecimento,
                    NumeroDoDocNsu = comprovanteDeCartao.NumeroDoDocNsu,
                    NumeroDoResumoDeVenda = comprovanteDeCartao.NumeroDoResumoDeVenda,
                    DataDoResumoDeVenda = dataResumoVenda,
                    Banco = comprovanteDeCartao.Banco,
                    Agencia = comprovanteDeCartao.Agencia,
                    ContaCorrente = comprovanteDeCartao.ContaCorrente,
                    DataDeVencimento = dataDeVencimento,
                    ConciliadoManual = comprovanteDeCartao.ConciliadoManual,
                    Comprovante = comprovanteDeCartao.Comprovante,
                    Parcela = comprovanteDeCartao.Parcela
                });
        }

        /// <summary>
        /// Writes the payment columns for a receipt whose action is Pagamento. The recognition flag
        /// decides whether a small or a full set of columns is written.
        /// </summary>
        private void AtualizarReconhecimentoPagamentoSeNecessario(ComprovanteDeCartaoSap comprovanteDeCartao,
            DataConnection db)
        {
            if (comprovanteDeCartao.TipoDeAcaoEnum != TipoAcaoDeComprovanteDeCartaoEnum.Pagamento) return;

            // Reconhecido is an int, compared with the int form of false produced by To<int>.
            if (comprovanteDeCartao.Reconhecido == false.To<int>())
            {
                // An unrecognized payment updates only the payment link, the manual-reconciliation
                // flag, the receipt and the installment, so recognition data already stored is
                // kept.
                ObterTabela<ComprovanteCartaoAtualizar>(db).Where(x => x.Id == comprovanteDeCartao.Id)
                    .Update(u => new ComprovanteCartaoAtualizar
                    {
                        MovimentoPagamentoId = comprovanteDeCartao.MovimentoPagamentoId,
                        ConciliadoManual = comprovanteDeCartao.ConciliadoManual,
                        Comprovante = comprovanteDeCartao.Comprovante,
                        Parcela = comprovanteDeCartao.Parcela
                    });
            }
            else
            {
                // A recognized payment cleans its dates by the same MinValue and 1899-12-30 rule
                // before writing them.
                var dataReconhecimento = comprovanteDeCartao.DataDoReconhecimento == System.DateTime.MinValue ||
                                         comprovanteDeCartao.DataDoReconhecimento ==
                                         new DateTime(1899, 12, 30)
                    ? System.DateTime.MinValue
                    : comprovanteDeCartao.DataDoReconhecimento;

                var dataResumoVenda = comprovanteDeCartao.DataDoResumoDeVenda == System.DateTime.MinValue ||
                                      comprovanteDeCartao.DataDoResumoDeVenda ==
                                      new DateTime(1899, 12, 30)
                    ? System.DateTime.MinValue
                    : comprovanteDeCartao.DataDoResumoDeVenda;

                var dataDeVencimento = comprovanteDeCartao.DataDeVencimento == System.DateTime.MinValue ||
                                       comprovanteDeCartao.DataDeVencimento ==
                                       new DateTime(1899, 12, 30)
                    ? System.DateTime.MinValue
                    : comprovanteDeCartao.DataDeVencimento;

                // Writes the same recognition, bank and summary columns as the sale routine, but
                // links MovimentoPagamentoId instead of MovimentoVendaId.
                ObterTabela<ComprovanteCartaoAtualizar>(db).Where(x => x.Id == comprovanteDeCartao.Id)
                    .Update(u => new ComprovanteCartaoAtualizar
                    {
                        MovimentoPagamentoId = comprovanteDeCartao.MovimentoPagamentoId,
                        ConciliadoManual = comprovanteDeCartao.ConciliadoManual,
                        Reconhecido = comprovanteDeCartao.Reconhecido,
                        DataReconhecimento = dataReconhecimento,
                        Comprovante = comprovanteDeCartao.Comprovante,
                        Parcela = comprovanteDeCartao.Parcela,
                        NumeroDoDocNsu = comprovanteDeCartao.NumeroDoDocNsu,
                        NumeroDoResumoDeVenda = comprovanteDeCartao.NumeroDoResumoDeVenda,
                        DataDoResumoDeVenda = dataResumoVenda,
                        DataDeVencimento = dataDeVencimento,
                        Banco = comprovanteDeCartao.Banco,
                        Agencia = comprovanteDeCartao.Agencia,
                        ContaCorrente = comprovanteDeCartao.ContaCorrente
                    });
            }
        }
    }
}
