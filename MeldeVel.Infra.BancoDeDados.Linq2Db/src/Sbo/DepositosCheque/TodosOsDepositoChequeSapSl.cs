/*
 * Reads open cheques from a company database and posts them to the Service Layer as one deposit,
 * or cancels an existing deposit there. All three read methods run through the base repository's
 * Executar. They share one query that joins cheques to receivables and keeps only uncancelled rows
 * whose DeptId is null or zero. Depositar builds a JSON body in which the header fields come from
 * the first cheque, posts it to Deposits, and blocks until it answers. It then writes the returned
 * AbsEntry onto every cheque in the list, and Cancelar later uses that value to address the
 * deposit.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.DepositosCheque;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.DepositosCheque
{
    public class TodosOsDepositoChequeSapSl : Repositorio<DepositoChequeSap>, ITodosOsDepositoChequeSap
    {
        private readonly IServiceLayerApi _serviceLayerApi;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosSboVersion _todosSboVersion;

        public TodosOsDepositoChequeSapSl(IControleDeTransacao controleDeTransacao, IServiceLayerApi serviceLayerApi, IEmpresaLogada empresaLogada, ITodosSboVersion todosSboVersion)
            : base(controleDeTransacao)
        {
            _serviceLayerApi = serviceLayerApi;
            _empresaLogada = empresaLogada;
            _todosSboVersion = todosSboVersion;

        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// Returns null when no open cheque has this code, including when the cheque exists but is
        /// cancelled or has a nonzero DeptId.
        /// </summary>
        public DepositoChequeSap ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);

                return query.FirstOrDefault(c => c.Codigo == codigo);
            });
        }

        public List<DepositoChequeSap> ObterTodosPor(string bancoDeDados = null)
        {
            // A null database name falls back to the logged-in company's database.
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);

                return query.ToList();
            });
        }

        /// <summary>
        /// Runs the same filtered query as ObterTodosPor, so both return every open cheque of the
        /// chosen database.
        /// </summary>
        public List<DepositoChequeSap> ObterTodosEmAberto(string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryChequeEmAberto(db);

                return query.ToList();
            });
        }

        private IQueryable<DepositoChequeSap> ObterQueryChequeEmAberto(DataConnection db)
        {
            var queryContaReceber = ObterTabela<ContaReceber>(db);

            // Inner join, so a cheque whose CotasAReceberId matches no receivable's NumeroInterno
            // is left out of every result.
            var queryCheque = ObterTabela<DepositoChequeSap>(db).Join(queryContaReceber,
                cheque => cheque.CotasAReceberId,
                contaAReceber => contaAReceber.NumeroInterno, (cheque, contaAReceber) =>
                new
                {
                    cheque,
                    contaAReceber
                });

            // Every field is copied from the cheque except FilialId, which comes from the joined
            // receivable.
            var query = queryCheque.Where(c => c.cheque.CanceladoId == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao)
                && (!c.cheque.DeptId.HasValue || c.cheque.DeptId == 0)).Select(par => new DepositoChequeSap()
                {
                    Agencia = par.cheque.Agencia,
                    CanceladoId = par.cheque.CanceladoId,
                    Codigo = par.cheque.Codigo,
                    CodigoParceiro = par.cheque.CodigoParceiro,
                    Conta = par.cheque.Conta,
                    ContaContabil = par.cheque.ContaContabil,
                    CotasAReceberId = par.cheque.CotasAReceberId,
                    Data = par.cheque.Data,
                    DataRecido = par.cheque.DataRecido,
                    Detalhes = par.cheque.Detalhes,
                    FilialId = par.contaAReceber.FilialCodigo,
                    Moeda = par.cheque.Moeda,
                    DepositoId = par.cheque.DepositoId,
                    NomeParceiro = par.cheque.NomeParceiro,
                    NumeroBanco = par.cheque.NumeroBanco,
                    NumeroCheque = par.cheque.NumeroCheque,
                    UsuarioId = par.cheque.UsuarioId,
                    ValorCheque = par.cheque.ValorCheque,
                    PaisBanco = par.cheque.PaisBanco,
                    PreDatadoId = par.cheque.PreDatadoId
                });
            // The query is deferred and only runs when the caller enumerates it inside Executar's
            // connection.
            return query;
        }

        public void Depositar(List<DepositoChequeSap> depositoChequesSap)
        {
            var depositoChequeJson = ObterJson(depositoChequesSap);

            // ObterJson returns null only for an empty list, so this rejects a deposit with no
            // cheques.
            if (depositoChequeJson == null) throw new Exception("Nenhum chque foi informado para o depósito");

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();


            var request = serviceLayer.Request("Deposits");

            var depositoChequeTask = request.PostAsync<DepositoChequeSl>(depositoChequeJson, true);

            // Blocks the calling thread until the Service Layer replies; a failed request surfaces
            // as an exception from Wait.
            depositoChequeTask.Wait();

            var retorno = depositoChequeTask.Result;

            // Every cheque gets the same deposit number, set only on these in-memory objects.
            depositoChequesSap.ForEach(d => d.DepositoId = retorno.AbsEntry);
        }

        private JsonObject ObterJson(List<DepositoChequeSap> depositoChequesSap)
        {
            if (!depositoChequesSap.Any()) return null;

            // The remark is limited to 254 characters on SAP 10 or later, otherwise 50; an
            // 80-character remark is cut to 50 on an older version.
            int tamanhoDoCampoDeObs = _todosSboVersion.EhSap10OuSuperior() ? 254 : 50;

            JsonObject depositoChequeJson = new JsonObject();


            JsonArray depositoChequeAray = new JsonArray();

            // The account, remark, branch and date are taken from the first cheque only, and the
            // other cheques' values for these are ignored.
            DepositoChequeSap primeiroCheque = depositoChequesSap.FirstOrDefault();

            depositoChequeJson.AddNew("DepositType", "dtChecks");

            depositoChequeJson.AddNew("DepositAccountType", "datBankAccount");

            depositoChequeJson.AddNew("DepositAccount", primeiroCheque.ContaContabilBanco);

            depositoChequeJson.AddNew("JournalRemarks", primeiroCheque.Observacao.MaxLength(tamanhoDoCampoDeObs));

            // BPLID is sent only for a positive FilialId, so zero or negative values leave the
            // branch out of the request.
            if (primeiroCheque.FilialId > 0)
            {
                depositoChequeJson.AddNew("BPLID", primeiroCheque.FilialId);
            }

            // The deposit date and the commission date are both sent as year-month-day strings.
            depositoChequeJson.AddNew("DepositDate", primeiroCheque.DataDeposito.ToString("yyyy-MM-dd"));

            depositoChequeJson.AddNew("VoucherAccount", primeiroCheque.ContaContabilBanco);

            depositoChequeJson.AddNew("CommissionAccount", primeiroCheque.ContaContabil);

            depositoChequeJson.AddNew("CommissionDate", primeiroCheque.DataDeposito.ToString("yyyy-MM-dd"));

            // One CheckLines entry per cheque, identifying it only by its Codigo as CheckKey.
            depositoChequesSap.ForEach(cheque =>
            {
                JsonObject chequeJson = new JsonObject();
                chequeJson.AddNew("CheckKey", cheque.Codigo);

                depositoChequeAray.Add(chequeJson);
            });

            depositoChequeJson.Add("CheckLines", depositoChequeAray);

            return depositoChequeJson;
        }

        public void Cancelar(DepositoChequeSap depositoChequeSap)
        {
            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            // DepositoId must hold the AbsEntry of an existing deposit; for example, 15 gives the
            // path Deposits(15)/CancelDeposit.
            var request = serviceLayer.Request($"Deposits({depositoChequeSap.DepositoId})/CancelDeposit");

            var depositoChequeTask = request.PostAsync();

            depositoChequeTask.Wait();
        }


        /// <summary>
        /// Holds the one response field this class reads back from the Deposits post.
        /// </summary>
        private class DepositoChequeSl
        {
            public int AbsEntry { get; set; }
        }
    }
}
