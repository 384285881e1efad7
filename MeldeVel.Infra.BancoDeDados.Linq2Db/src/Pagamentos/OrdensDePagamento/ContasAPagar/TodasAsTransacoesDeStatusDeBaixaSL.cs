/*
 * Posts a bill-of-exchange status transaction for outgoing boletos to the SAP Service Layer and,
 * for paid transactions on certain contracts, rewrites the journal entry that the transaction
 * created. AtualizarStatus builds the JSON body from the internal statuses, which the two status
 * helpers map, posts it synchronously and returns the transaction key. When the destination is
 * Pago and the contract restricts a project or processes individual return, it loads the journal
 * entry and copies it. AtualizaProjetoDoLancamentoContabil and
 * AtualizaObservacaoDoDiarioDoLancamentoContbil then edit the copy, and the entry is saved by
 * passing both the copy and the original. ObterHistoricoParaAtualizarLcm and
 * ObterHistoricoParaODiarioContabil build the history text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar
{
    public class TodasAsTransacoesDeStatusDeBaixaSl : ITodasAsTransacoesDeStatusDeBaixa
    {
        private readonly IServiceLayerApi _serviceLayerApi;
        private readonly ITodasAsParcelas _todasAsParcelas;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;
        private readonly ITodosSboVersion _todosSboVersion;

        public TodasAsTransacoesDeStatusDeBaixaSl(IServiceLayerApi serviceLayerApi,
                                                  ITodasAsParcelas todasAsParcelas,
                                                  ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
                                                  ITodasAsContaContabilDoSap todasAsContaContabilDoSap,
                                                  ITodosSboVersion todosSboVersion)
        {
            _serviceLayerApi = serviceLayerApi;
            _todasAsParcelas = todasAsParcelas;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosSboVersion = todosSboVersion;
            _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
        }

        public int AtualizarStatus(TransacaoDeStatusDeBaixa transacao)
        {
            var slApi = _serviceLayerApi.ObterServiceLayer();

            // StatusFrom accepts only NailSent or Pago, and StatusTo also accepts Cancelar; any
            // other value throws ArgumentOutOfRangeException before anything is sent. The date is
            // written as year, month and day joined by hyphens.
            var obj = new JsonObject
            {
                { "StatusFrom", ObterStatusOrigemBoletoSap(transacao.StatusDeOrigem) },
                { "StatusTo", ObterStatusDestinoBoletoSap(transacao.StatusDeDestino) },
                { "TransactionDate", transacao.DataPagamento.ToString("yyyy-MM-dd") }
            };

            var lista = new JsonArray();

            // One line per payable, each marked as outgoing; an empty ContasAPagas sends an empty
            // line array.
            foreach (var conta in transacao.ContasAPagas)
            {
                var boeTransactionLine = new JsonObject
                {
                    { "BillOfExchangeNo", conta.Pagamento.BoeNum },
                    { "BillOfExchangeType", "bobt_Outgoing" }
                };
                lista.Add(boeTransactionLine);
            }

            obj.Add("BillOfExchangeTransactionLines", lista);

            var restRequest = slApi.Request("BillOfExchangeTransactions");
            var resultado = restRequest.PostAsync<TransacaoBaixaBoletoSap>(obj);
            // Blocks until the Service Layer answers; a failed post surfaces here as an
            // AggregateException, so no journal changes are attempted.
            resultado.Wait();

            var transacaoBoeTransactionandTransactionNumber = resultado.Result;
            // Cancellation ends right after the post, and the journal entry is never touched.
            if (transacao.StatusDeDestino == StatusDasTransacaosDeBaixa.Cancelar)
            {
                return transacaoBoeTransactionandTransactionNumber.BoeTransactionkey;
            }

            var contratoDePagamento = transacao.Contrato;
            var processarBaixaIndividualRetorno = contratoDePagamento.ProcessarBaixaIndividualRetorno;
            var contratoUtilizaProjeto = contratoDePagamento.RestringirProjeto;

            var retornoDaBaixaBanco = (transacao.StatusDeDestino == StatusDasTransacaosDeBaixa.Pago);
            // Journal rework needs a Pago destination plus either RestringirProjeto or
            // ProcessarBaixaIndividualRetorno. For example, Pago with only RestringirProjeto true
            // continues, while NailSent with both flags true returns below.
            var contratoQueAtualizaOProjetoNoLcm = (contratoUtilizaProjeto || processarBaixaIndividualRetorno)
                                                   && retornoDaBaixaBanco;
            if (!contratoQueAtualizaOProjetoNoLcm)
            {
                return transacaoBoeTransactionandTransactionNumber.BoeTransactionkey;
            }

            //Quem sao as mensagens que serao addicionadas no historico do diario?
            var histLancamentoContabil = string.Empty;
            var retornoDaBaixa = transacao.StatusDeDestino == StatusDasTransacaosDeBaixa.Pago;
            if (retornoDaBaixa)
            {
                histLancamentoContabil = ObterHistoricoParaAtualizarLcm(transacao);
            }

            // A null TransactionNumber converts to 0, which is then looked up as a journal entry
            // number.
            var transLcm = Convert.ToInt32(transacaoBoeTransactionandTransactionNumber.TransactionNumber);

            var lcmDoSap = _todosOsLancamentoContabilDoSap.ObterPor(transLcm);
            if (lcmDoSap == null)
            {
                return transLcm;
            }

            // Edits go to the copy so that Atualizar receives both the new entry and the untouched
            // original.
            var lcmAtualizadoDoSap = lcmDoSap.Copy2();

            // Each helper checks its own contract flag, so a contract with only one flag set gets
            // only that change.
            AtualizaProjetoDoLancamentoContabil(lcmAtualizadoDoSap, contratoDePagamento);

            AtualizaObservacaoDoDiarioDoLancamentoContbil(lcmAtualizadoDoSap, transacao, histLancamentoContabil);

            _todosOsLancamentoContabilDoSap.Atualizar(lcmAtualizadoDoSap, lcmDoSap);

            return transacaoBoeTransactionandTransactionNumber.BoeTransactionkey;
        }

        /// <summary>
        /// Applies only when the contract processes individual return. Sets the history on every
        /// line and on the header, and stamps the first payable's form item on lines whose account
        /// is cash-flow relevant.
        /// </summary>
        private void AtualizaObservacaoDoDiarioDoLancamentoContbil(LancamentoContabil lancamentoContabil,
            TransacaoDeStatusDeBaixa transacao, string historicoLcm)
        {
            var contrato = transacao.Contrato;
            if (contrato is null || !contrato.ProcessarBaixaIndividualRetorno) return;

            var contaAPagar = transacao.ContasAPagas.FirstOrDefault();

            // The length passed to MaxLength depends on the SAP version: 254 on version 10 or
            // later, 50 otherwise.
            historicoLcm = _todosSboVersion.EhSap10OuSuperior()
                ? historicoLcm?.Trim()
                    .MaxLength(254)
                : historicoLcm?.Trim()
                    .MaxLength(50);

            var codigoContASsAlterar = lancamentoContabil.Linhas.Where(x => !string.IsNullOrEmpty(x.ContaContabil))
                .Select(x => x.ContaContabil).ToList();

            codigoContASsAlterar.AddRange(lancamentoContabil.Linhas
                .Where(x => !string.IsNullOrEmpty(x.ContaContrapartida)).Select(x => x.ContaContabil).ToList());

            // All needed accounts are fetched in one call and matched to each line by code below.
            var contaContabilDoSaps = _todasAsContaContabilDoSap.ObterPor(codigoContASsAlterar, null);

            foreach (var linha in lancamentoContabil.Linhas)
            {
                linha.Historico = historicoLcm;

                // A missing payable, boleto or form item gives 0, which leaves that line's form
                // item as it was.
                var itemDeFormulario = contaAPagar?.Pagamento?.ItemDeFormulario ?? 0;
                if (itemDeFormulario <= 0)
                    continue;

                var contaContabil = contaContabilDoSaps.FirstOrDefault(x => x.Codigo == linha.ContaContabil);
                if (contaContabil is null || !contaContabil.EhReleventeFluxoCaixa)
                    continue;

                linha.ItemDeFormularioPadrao = itemDeFormulario;
            }

            lancamentoContabil.Historico = historicoLcm;
        }

        private void AtualizaProjetoDoLancamentoContabil(LancamentoContabil lancamentoContabil, ContratoBancarioDePagamento contrato)
        {
            // Nothing changes without a contract, without the project restriction, or with an
            // empty project; otherwise every line and the header get the contract's project.
            if (contrato is null || !contrato.RestringirProjeto) return;

            var projeto = contrato.Projeto;

            foreach (var linha in lancamentoContabil.Linhas)
            {
                if (!string.IsNullOrEmpty(projeto))
                    linha.Projeto = projeto;
            }

            if (!string.IsNullOrEmpty(projeto))
                lancamentoContabil.Projeto = projeto;
        }

        /// <summary>
        /// Returns empty unless the contract processes individual return and there is at least one
        /// payable. Journal remarks already on the first payable are used as they are; otherwise
        /// the text is built from that payable's boleto installments.
        /// </summary>
        private string ObterHistoricoParaAtualizarLcm(TransacaoDeStatusDeBaixa transacaoBaixa)
        {

            bool contratoComBaixaIndividual = transacaoBaixa.Contrato.ProcessarBaixaIndividualRetorno;
            if (!contratoComBaixaIndividual)
                return string.Empty;

            var contaAPagar = transacaoBaixa.ContasAPagas.FirstOrDefault();
            if (contaAPagar is null)
                return string.Empty;

            if (!string.IsNullOrEmpty(contaAPagar.ObervacoesDoDiario))
                return contaAPagar.ObervacoesDoDiario;

            var boleto = contaAPagar.Pagamento;

            string histNfs = "";
            string histLcms = "";
            // The boleto's own installments are used; when it has none, they are loaded by boleto
            // code.
            List<Parcela> parcelasLocalizdas = !boleto.Parcelas.Any()
                ? _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(contaAPagar.CodigoDoBoleto)
                : boleto.Parcelas;

            // Numbers are joined by commas under one prefix per group: NF 10 then NF 11 gives "NF
            // 10,11", and LCM 7 then 8 gives "LCM 7,8". Both invoice kinds share histNfs, so FAF
            // 20 after NF 10 gives "NF 10,20". Other document types are ignored.
            parcelasLocalizdas.ForEach(p =>
            {
                switch (p.TipoDeDocumento)
                {
                    case TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntradaBrasil:
                    case TiposDeDocumentosDaParcelaEnum.NotaFiscalServico:
                        histNfs = string.IsNullOrEmpty(histNfs) ? $"NF {p.NumeroNota}" : $"{histNfs},{p.NumeroNota}";
                        break;
                    case TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntrada:
                        histNfs = string.IsNullOrEmpty(histNfs) ? $"FAF {p.NumeroNota}" : $"{histNfs},{p.NumeroNota}";
                        break;
                    case TiposDeDocumentosDaParcelaEnum.LancamentoManual:
                        histLcms = string.IsNullOrEmpty(histLcms) ? $"LCM {p.NumeroInterno}" : $"{histLcms},{p.NumeroInterno}";
                        break;
                }
            });

            string obsDoDiariacontabil = ObterHistoricoParaODiarioContabil(histNfs, histLcms, contaAPagar);
            return obsDoDiariacontabil;
        }

        /// <summary>
        /// Prefixes the references with "Ref." and appends the partner name: histNfs "NF 10",
        /// histLcms "LCM 7" and partner P give "Ref. NF 10, LCM 7 - P". With no references, only
        /// the partner name is returned.
        /// </summary>
        private static string ObterHistoricoParaODiarioContabil(string histNfs, string histLcms, ContaAPagarBoletoSap contaAPagar)
        {
            string obsDoDiariacontabil = "";

            if (!string.IsNullOrEmpty(histNfs) && !string.IsNullOrEmpty(histLcms))
            {
                obsDoDiariacontabil = $"Ref. {histNfs}, {histLcms}";
            }
            if (!string.IsNullOrEmpty(histNfs) && string.IsNullOrEmpty(histLcms))
            {
                obsDoDiariacontabil = $"Ref. {histNfs}";
            }
            if (string.IsNullOrEmpty(histNfs) && !string.IsNullOrEmpty(histLcms))
            {
                obsDoDiariacontabil = $"Ref. {histLcms}";
            }

            obsDoDiariacontabil = string.IsNullOrEmpty(obsDoDiariacontabil) ? contaAPagar.NomeDoParceiro : $"{obsDoDiariacontabil} - {contaAPagar.NomeDoParceiro}";
            return obsDoDiariacontabil;
        }

        private string ObterStatusOrigemBoletoSap(StatusDasTransacaosDeBaixa statusDeOrigem)
        {
            switch (statusDeOrigem)
            {
                case StatusDasTransacaosDeBaixa.NailSent:
                    return "btfs_Generated";
                case StatusDasTransacaosDeBaixa.Pago:
                    return "btfs_Paid";
                default:
                    throw new ArgumentOutOfRangeException(nameof(statusDeOrigem), statusDeOrigem, null);
            }
        }

        private string ObterStatusDestinoBoletoSap(StatusDasTransacaosDeBaixa statusDeOrigem)
        {
            switch (statusDeOrigem)
            {
                case StatusDasTransacaosDeBaixa.NailSent:
                    return "btts_Generated";
                case StatusDasTransacaosDeBaixa.Pago:
                    return "btts_Paid";
                case StatusDasTransacaosDeBaixa.Cancelar:
                    return "btts_Canceled";
                default:
                    throw new ArgumentOutOfRangeException(nameof(statusDeOrigem), statusDeOrigem, null);
            }
        }

        /// <summary>
        /// Receives the Service Layer response; TransactionNumber is used as the journal entry
        /// number, and BoeTransactionkey is what AtualizarStatus returns.
        /// </summary>
        private sealed class TransacaoBaixaBoletoSap
        {
            public int? TransactionNumber { get; set; }
            public int BoeTransactionkey { get; set; }
        }
    }
}
