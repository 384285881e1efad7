/*
 * Records incoming payments in SAP Business One through the Service Layer and reads them back from
 * the company database through the base repository. Incluir fills in the ledger account of each
 * card line, builds a JSON payment with ObterJson and the Preencher helpers, posts it to
 * IncomingPayments, then reads the saved row back by document number and date to learn its
 * internal number. Failures are turned into a code and message pair that is stored on the payment
 * before a new exception is thrown. A budget warning can be swallowed instead, when the general
 * parameter loaded in the constructor allows it. Cancelar posts to the Cancel action of an already
 * stored payment, addressed by its internal number.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using B1SLayer;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasRecebers
{
    /// <summary>
    /// Writes go through the Service Layer API, while reads use the base class's Executar and
    /// ObterTabela against the chosen company database.
    /// </summary>
    public class TodosOsContasAReceberDoSapSl : Repositorio<ContaReceber>, ITodosOsContasAReceberDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServiceLayerApi _serviceLayerApi;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly ITodosOsSboCartaoDeCredito _todosOsSboCartaoDeCredito;
        /// <summary>
        /// Read by ValidaMensagemOrcamento; its IgnorarAvisoDeOrcamentoDoSap flag decides whether a
        /// budget warning ends Incluir quietly instead of throwing.
        /// </summary>
        private readonly ParametroGeral _parametroGeral;

        public TodosOsContasAReceberDoSapSl(
            IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao,
            IServiceLayerApi serviceLayerApi,
            ITodosSboVersion todosSboVersion,
            ITodosOsSboCartaoDeCredito todosOsSboCartaoDeCredito,
            ITodosOsParametrosGerais todosOsParametrosGerais) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _serviceLayerApi = serviceLayerApi;
            _todosSboVersion = todosSboVersion;
            _todosOsSboCartaoDeCredito = todosOsSboCartaoDeCredito;
            // The parameters are read once here, so a change made after construction is not seen
            // by this instance.
            _parametroGeral = todosOsParametrosGerais.Obter();
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Uses the local company's database when one is given, otherwise the connected company's,
        /// and returns null when no row has that internal number.
        /// </summary>
        public ContaReceber ObterPor(int docEntry, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var consulta = ObterTabela(db);

                return consulta.FirstOrDefault(x => x.NumeroInterno == docEntry);
            });
        }

        /// <summary>
        /// On success the payment leaves with NumeroInterno and DocNumero set. Its card lines are
        /// also changed: they get line numbers and ledger accounts. Every failure, including a
        /// missing card, goes through the catch below.
        /// </summary>
        public void Incluir(ContaReceber contaReceber, EmpresaLocal empresaLocal = null)
        {
            try
            {
                int i = 0;

                // Each card id is taken once: card lines with ids A, A and B make a single lookup
                // for A and B.
                var idsCartao = contaReceber.CartoesCredito.GroupBy(x => x.CartaoId).Select(x => x.Key).ToList();

                // With no card lines the lookup is skipped and an empty list is used.
                var todosCartoesFinanceiros = idsCartao.Any() ? _todosOsSboCartaoDeCredito.ObterPor(idsCartao) : new List<SboCartaoDeCredito>();

                foreach (var contaReceberCartao in contaReceber.CartoesCredito)
                {
                    var sboCartaoDeCredito = todosCartoesFinanceiros.FirstOrDefault(x => x.Codigo == contaReceberCartao.CartaoId);
                    if (sboCartaoDeCredito == null)
                    {
                        throw new Exception($"Cartão de codigo [{contaReceberCartao.CartaoId}] não encontrado no SAP");
                    }

                    // Card lines are numbered 0, 1, 2 in list order. PreencherCartaoDeCredito
                    // later sorts by this LinhaId and matches stored lines by it.
                    contaReceberCartao.LinhaId = i;
                    contaReceberCartao.CreditAcct = sboCartaoDeCredito.ContaContabil;
                    i++;
                }

                var dynamicDocument = ObterJson(contaReceber);
                // The post is awaited with Wait and Result, so a failure arrives wrapped in an
                // AggregateException, which ObterMensagemExcessao unwraps.
                var contaRecerSapSl = _serviceLayerApi.ObterServiceLayer().Request("IncomingPayments").PostAsync<ContaRecerSapSl>(dynamicDocument);

                contaRecerSapSl.Wait();
                var resultado = contaRecerSapSl.Result;

                // The response carries only DocNum, so the saved row is found by that number
                // together with DataDocumento, the value sent as TaxDate.
                var contaReceberInserida = ObterPorNumero(resultado.DocNum, contaReceber.DataDocumento, empresaLocal);
                contaReceber.NumeroInterno = contaReceberInserida.NumeroInterno;
                // DocNumero is set to the internal number (DocEntry), as the DI API repository
                // does: callers keep it as the payment's key and read or cancel by it.
                contaReceber.DocNumero = contaReceberInserida.NumeroInterno;
            }
            catch (Exception ex)
            {
                var erro = ObterMensagemExcessao(ex);
                // A budget warning is accepted only when the code is "-10", the message matches
                // one of the known texts and the parameter allows it. Then the payment is left
                // with zero numbers and the message, and the method returns without throwing.
                switch (erro.codigo)
                {
                    case "-10":
                        if (ValidaMensagemOrcamento(erro.mensagem))
                        {
                            contaReceber.DocNumero = 0;
                            contaReceber.NumeroInterno = 0;
                            contaReceber.MensagemExcessao = erro.mensagem;
                            return;
                        }
                        break;
                }
                // Any other error records its code and message on the payment. It is then rethrown
                // as a new Exception holding only the message, so the caller still sees the
                // failure but not the first stack trace.
                contaReceber.CodigoDoErro = Convert.ToInt32(erro.codigo.SomenteNumeros());
                contaReceber.MensagemExcessao = erro.mensagem;

                throw new Exception(erro.mensagem);
            }
        }

        /// <summary>
        /// Returns the error code as a string and a detail text built with the pattern {0}-{1}. For
        /// an AggregateException only the first inner exception is used. For an SLException the
        /// message is taken from ErrorDetails.
        /// </summary>
        private static (string codigo, string mensagem) ObterMensagemExcessao(Exception ex)
        {
            string detalhe = "";
            var erro = ("", "");
            switch (ex)
            {
                case AggregateException erroAggregado:
                    detalhe = StringExtentions.Fmt("{0}-{1}", erroAggregado.InnerExceptions.FirstOrDefault()?.HResult, erroAggregado.InnerExceptions.FirstOrDefault()?.Message);
                    erro = (erroAggregado.InnerExceptions.FirstOrDefault()?.HResult.ToString(), detalhe);
                    break;
                case SLException sLException:
                    detalhe = StringExtentions.Fmt("{0}-{1}", sLException.HResult, sLException.ErrorDetails.Message);
                    erro = (sLException.HResult.ToString(), detalhe);
                    break;
                default:
                    detalhe = StringExtentions.Fmt("{0}-{1}", ex.HResult, ex.Message);
                    erro = (ex.HResult.ToString(), detalhe);
                    break;
            }

            return erro;
        }

        /// <summary>
        /// Only DocNum is read from the Service Layer's answer to the post.
        /// </summary>
        private sealed class ContaRecerSapSl
        {
            public int DocNum { get; set; }
        }

        /// <summary>
        /// Both the document number and the document date must match. The first match is returned,
        /// or null when there is none.
        /// </summary>
        private ContaReceber ObterPorNumero(int docNumero, DateTime dataDocumento, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var consulta = ObterTabela(db);

                return consulta.FirstOrDefault(x => x.DocNumero == docNumero && x.DataDocumento == dataDocumento);
            });
        }

        /// <summary>
        /// Incluir passes only the payment, so the stored copy is a new empty ContaReceber and
        /// ehAtualizacao is false. Each field is handed to AddNew together with its value on the
        /// stored copy.
        /// </summary>
        private SimpleJson.JsonObject ObterJson(ContaReceber contaReceber, ContaReceber contaReceberDb = null, bool ehAtualizacao = false)
        {
            contaReceberDb ??= new ContaReceber();

            var ehSap10OuSuperior = _todosSboVersion.EhSap10OuSuperior();

            // The remarks are cut with MaxLength to 254 characters on SAP 10 or later and to 50
            // otherwise. The shortened text is written back onto the payment itself.
            contaReceber.ObservacaoDiario = ehSap10OuSuperior ? contaReceber.ObservacaoDiario.MaxLength(254) : contaReceber.ObservacaoDiario.MaxLength(50);

            var contaReceberJson = new SimpleJson.JsonObject();
            // The DocNum key is filled from NumeroInterno, which is still unset on a new payment.
            contaReceberJson.AddNew("DocNum", contaReceber, contaReceberDb, x => x.NumeroInterno);
            // A TipoObjeto outside the three mapped values throws ArgumentOutOfRangeException,
            // which Incluir's catch turns into an error on the payment.
            contaReceberJson.AddNew("DocType", contaReceber, x => ObterTipoObjeto(x.TipoObjeto));
            contaReceberJson.AddNew("DueDate", contaReceber, contaReceberDb, x => x.DataVencimento);
            contaReceberJson.AddNew("DocDate", contaReceber, contaReceberDb, x => x.DataLancamento);
            contaReceberJson.AddNew("TaxDate", contaReceber, contaReceberDb, x => x.DataDocumento);
            contaReceberJson.AddNew("ProjectCode", contaReceber, contaReceberDb, x => x.Projeto);
            contaReceberJson.AddNew("BPLID", contaReceber, contaReceberDb, x => x.FilialCodigo);
            contaReceberJson.AddNew("JournalRemarks", contaReceber, contaReceberDb, x => x.ObservacaoDiario);
            contaReceberJson.AddNew("DocCurrency", contaReceber, contaReceberDb, x => x.Moeda);

            // The fixed tNO flags, priority and payment type go only into a new payment, never
            // into an update payload.
            if (!ehAtualizacao)
            {
                contaReceberJson.AddNew("HandWritten", "tNO");
                contaReceberJson.AddNew("Printed", "tNO");
                contaReceberJson.AddNew("LocalCurrency", "tNO");
                contaReceberJson.AddNew("SplitTransaction", "tNO");
                contaReceberJson.AddNew("ApplyVAT", "tNO");
                contaReceberJson.AddNew("CurrencyIsLocal", "tNO");
                contaReceberJson.AddNew("Proforma", "tNO");
                contaReceberJson.AddNew("IsPayToBank", "tNO");
                contaReceberJson.AddNew("PaymentPriority", "bopp_Priority_6");
                contaReceberJson.AddNew("PaymentType", "bopt_None");
            }

            // Partner code and name are sent only for customer and supplier payments; account
            // payments leave them out.
            if (contaReceber.TipoObjeto == ContaReceberTipoEnum.contaReceber || contaReceber.TipoObjeto == ContaReceberTipoEnum.contaAPagar)
            {
                contaReceberJson.AddNew("CardCode", contaReceber, contaReceberDb, x => x.ParceiroCodigo);
                contaReceberJson.AddNew("CardName", contaReceber, contaReceberDb, x => x.ParceiroNome);
            }

            // Cash is sent only when a ledger account is set and ValorPago is positive.
            // ContaContabilDinheiro, when present, replaces the trimmed ContaContabil.
            if (!string.IsNullOrEmpty(contaReceber.ContaContabil) && contaReceber.ValorPago > 0)
            {
                var cashAccount = contaReceber.ContaContabil?.Trim();

                if (!string.IsNullOrEmpty(contaReceber.ContaContabilDinheiro))
                {
                    cashAccount = contaReceber.ContaContabilDinheiro;
                }

                contaReceberJson.AddNew("CashAccount", cashAccount);
                // With ValorPago 100 and ValorPagoDinheiro 40 the cash sum is 40. With
                // ValorPagoDinheiro 0 it falls back to 100.
                contaReceberJson.AddNew("CashSum", contaReceber, contaReceberDb, x => x.ValorPagoDinheiro > 0 ? x.ValorPagoDinheiro : x.ValorPago);
            }

            // A missing Transferencia counts as a total of 0, so no transfer fields are sent.
            var ehTransferencia = (contaReceber.Transferencia?.ValorTotal ?? 0) > 0;
            if (ehTransferencia)
            {
                var contaAReceberTransferencia = contaReceber.Transferencia;

                var contaAReceberTransferenciaDb = contaReceberDb.Transferencia ?? new ContaAReceberTransferencia();

                contaReceberJson.AddNew("TransferAccount", contaAReceberTransferencia, contaAReceberTransferenciaDb, x => x.ContaContabil);
                contaReceberJson.AddNew("TransferSum", contaAReceberTransferencia, contaAReceberTransferenciaDb, x => x.ValorTotal);
                contaReceberJson.AddNew("TransferDate", contaAReceberTransferencia, contaAReceberTransferenciaDb, x => x.DataTransferencia);
                contaReceberJson.AddNew("TransferReference", contaAReceberTransferencia, contaAReceberTransferenciaDb, x => x.Referencia);
            }

            // Each helper adds its own block (cards, checks, account lines, invoices) only when it
            // has data for it.
            PreencherCartaoDeCredito(contaReceberJson, contaReceber, contaReceberDb);
            PreencherDadosDeCheques(contaReceberJson, contaReceber, contaReceberDb);
            PreencherPagamentoPorConta(contaReceberJson, contaReceber, contaReceberDb);
            PreencherDadosNotas(contaReceberJson, contaReceber, contaReceberDb);

            return contaReceberJson;
        }

        private void PreencherDadosNotas(SimpleJson.JsonObject contaReceberJson, ContaReceber contaReceber, ContaReceber contaReceberDb)
        {
            // Without notes no PaymentInvoices array is added at all.
            if (contaReceber?.Notas == null || !contaReceber.Notas.Any()) return;

            var listaDeNotas = new SimpleJson.JsonArray();

            foreach (var linhaNota in contaReceber.Notas)
            {
                // A stored invoice line is matched by document id and installment. When nothing
                // matches, a new empty ContaReceberNota is used.
                var linhaNotaDb = contaReceberDb.Notas.FirstOrDefault(c => c.DocumentoId == linhaNota.DocumentoId && c.ParcelaId == linhaNota.ParcelaId) ?? new ContaReceberNota();

                var linhaNotaJson = new SimpleJson.JsonObject();

                linhaNotaJson.AddNew("DocEntry", linhaNota, linhaNotaDb, x => x.DocumentoId);
                linhaNotaJson.AddNew("InvoiceType", ObterTipoNota(linhaNota));
                linhaNotaJson.AddNew("InstallmentId", linhaNota, linhaNotaDb, ObterParcelaId);
                linhaNotaJson.AddNew("DocLine", linhaNota, linhaNotaDb, ObterLinhaDocumento);
                linhaNotaJson.AddNew("SumApplied", linhaNota, linhaNotaDb, x => x.ValorTotal);
                linhaNotaJson.AddNew("PaidSum", linhaNota, linhaNotaDb, x => x.ValorPago);
                linhaNotaJson.AddNew("AppliedFC", linhaNota, linhaNotaDb, x => x.ValorMotantePagamento);
                linhaNotaJson.AddNew("TotalDiscount", linhaNota, linhaNotaDb, x => x.ValorDesconto);
                // The five distribution rules come from the payment header, so every invoice line
                // carries the same cost centers.
                linhaNotaJson.AddNew("DistributionRule", contaReceber, contaReceberDb, x => x.CentroDeCusto);
                linhaNotaJson.AddNew("DistributionRule2", contaReceber, contaReceberDb, x => x.CentroDeCusto2);
                linhaNotaJson.AddNew("DistributionRule3", contaReceber, contaReceberDb, x => x.CentroDeCusto3);
                linhaNotaJson.AddNew("DistributionRule4", contaReceber, contaReceberDb, x => x.CentroDeCusto4);
                linhaNotaJson.AddNew("DistributionRule5", contaReceber, contaReceberDb, x => x.CentroDeCusto5);

                // User-defined fields are added under their own keys with their values as given.
                foreach (var kvpCamposUsuario in linhaNota.CamposDeUsuario) linhaNotaJson.AddNew(kvpCamposUsuario.Key, kvpCamposUsuario.Value);

                if (linhaNotaJson.Count > 0)
                {
                    listaDeNotas.Add(linhaNotaJson);
                }
            }

            if (listaDeNotas.Count > 0)
            {
                contaReceberJson.Add("PaymentInvoices", listaDeNotas);
            }
        }

        /// <summary>
        /// Returns ParcelaId for every document type; the separate cases all give the same value.
        /// </summary>
        private int ObterLinhaDocumento(ContaReceberNota contaReceberNota)
        {
            switch (contaReceberNota.TipoDeDocumentoEnum)
            {
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaNota:
                    return contaReceberNota.ParcelaId;
                case ObjetoDeDocumentoEnum.entradaNotaDeCredito:
                    return contaReceberNota.ParcelaId;
                default:
                    return contaReceberNota.ParcelaId;
            }
        }

        /// <summary>
        /// Invoices, down payments and credit entries send their ParcelaId as the installment. Any
        /// other type sends 0.
        /// </summary>
        private int ObterParcelaId(ContaReceberNota contaReceberNota)
        {
            switch (contaReceberNota.TipoDeDocumentoEnum)
            {
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaNota:
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaAdiantamento:
                    return contaReceberNota.ParcelaId;
                case ObjetoDeDocumentoEnum.entradaNotaDeCredito:
                    return contaReceberNota.ParcelaId;
                default:
                    return 0m.To<int>();
            }
        }

        /// <summary>
        /// Types without their own case, like credit entries, are sent as it_JournalEntry.
        /// </summary>
        private string ObterTipoNota(ContaReceberNota contaReceberNota)
        {
            switch (contaReceberNota.TipoDeDocumentoEnum)
            {
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaNota: return "it_Invoice";
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaAdiantamento: return "it_DownPayment";
                case ObjetoDeDocumentoEnum.entradaNotaDeCredito: return "it_JournalEntry";
                case ObjetoDeDocumentoEnum.notaFiscalDeSaidaCreditos: return "it_CredItnote";
                default: return "it_JournalEntry";
            }
        }

        /// <summary>
        /// Only payments on a ledger account (contaContabil) get a PaymentAccounts line.
        /// </summary>
        private void PreencherPagamentoPorConta(SimpleJson.JsonObject contaReceberJson, ContaReceber contaReceber, ContaReceber contaReceberDb)
        {
            if (contaReceber.TipoObjeto != ContaReceberTipoEnum.contaContabil) return;

            var contaReceberPagamentoPorConta = new SimpleJson.JsonObject();
            contaReceberPagamentoPorConta.AddNew("AccountCode", contaReceber, contaReceberDb, x => x.ContaContabil);
            // When card lines exist, their ValorRecebido values are summed, so cards of 30 and 70
            // give 100. Otherwise ValorPago is used. GrossAmount below uses the same rule.
            contaReceberPagamentoPorConta.AddNew("SumPaid", contaReceber, contaReceberDb, x => x.CartoesCredito.Any() ? x.CartoesCredito.Sum(d => d.ValorRecebido) : x.ValorPago);
            contaReceberPagamentoPorConta.AddNew("GrossAmount", contaReceber, contaReceberDb, x => x.CartoesCredito.Any() ? x.CartoesCredito.Sum(d => d.ValorRecebido) : x.ValorPago);

            if (contaReceberPagamentoPorConta.Count > 0)
            {
                // The single account line is sent wrapped in a one-element list.
                contaReceberJson.Add("PaymentAccounts", new List<SimpleJson.JsonObject> { contaReceberPagamentoPorConta });
            }
        }

        private void PreencherDadosDeCheques(SimpleJson.JsonObject contaReceberJson, ContaReceber contaReceber, ContaReceber contaReceberDb)
        {
            if (contaReceber?.Cheques == null || !contaReceber.Cheques.Any()) return;

            // The header CheckAccount comes from ContaContabilCheque, apart from each check's own
            // CheckAccount.
            contaReceberJson.AddNew("CheckAccount", contaReceber, contaReceberDb, x => x.ContaContabilCheque);

            var listaDeCheques = new SimpleJson.JsonArray();

            foreach (var cheque in contaReceber.Cheques)
            {
                // A stored check is matched by bank code, current account, branch and ledger
                // account. Two checks that share all four match the same stored check.
                var chequeDb = contaReceberDb.Cheques.FirstOrDefault(c => c.CodigoDoBanco == cheque.CodigoDoBanco && c.ContaCorrente == cheque.ContaCorrente && c.Agencia == cheque.Agencia
                && c.ContaContabil == cheque.ContaContabil) ?? new ContaAReceberCheque();

                var chequeJson = new SimpleJson.JsonObject();

                chequeJson.AddNew("BankCode", cheque, chequeDb, x => x.CodigoDoBanco);
                chequeJson.AddNew("AccounttNum", cheque, chequeDb, x => x.ContaCorrente);
                chequeJson.AddNew("CountryCode", cheque, chequeDb, x => x.PaisDoBanco);
                chequeJson.AddNew("Branch", cheque, chequeDb, x => x.Agencia);
                chequeJson.AddNew("DueDate", cheque, chequeDb, x => x.DataVencimento);
                chequeJson.AddNew("Details", cheque, chequeDb, x => x.Observacao);
                chequeJson.AddNew("CheckAccount", cheque, chequeDb, x => x.ContaContabil);
                chequeJson.AddNew("CheckSum", cheque, chequeDb, x => x.Valor);
                chequeJson.AddNew("ManualCheck", cheque, chequeDb, x => ObterChequeManual(x.ChequeManual));
                chequeJson.AddNew("CheckNumber", cheque, chequeDb, x => x.NumeroCheque);

                foreach (var kvpCamposUsuario in cheque.CamposDeUsuario) chequeJson.AddNew(kvpCamposUsuario.Key, kvpCamposUsuario.Value);

                if (chequeJson.Count > 0)
                {
                    listaDeCheques.Add(chequeJson);
                }
            }

            if (listaDeCheques.Count > 0)
            {
                contaReceberJson.Add("PaymentChecks", listaDeCheques);
            }
        }

        /// <summary>
        /// Turns the flag into the tYES or tNO text the Service Layer expects.
        /// </summary>
        private string ObterChequeManual(bool ehChequeManul)
        {
            return ehChequeManul ? "tYES" : "tNO";
        }

        /// <summary>
        /// Card lines are written in LinhaId order. A stored line is matched by both LinhaId and
        /// voucher.
        /// </summary>
        private void PreencherCartaoDeCredito(SimpleJson.JsonObject contaReceberJson, ContaReceber contaReceber, ContaReceber contaReceberDb)
        {
            var contasCreditoArray = new SimpleJson.JsonArray();

            foreach (var cartaoLinha in contaReceber.CartoesCredito.OrderBy(c => c.LinhaId))
            {
                var cartaoLinhaDb = contaReceberDb.CartoesCredito.FirstOrDefault(c => c.LinhaId == cartaoLinha.LinhaId && c.Comprovante == cartaoLinha.Comprovante) ?? new ContaReceberCartao();

                var creditoCardArray = new SimpleJson.JsonObject();
                // The ledger account, capture type and card id are passed without a stored copy,
                // unlike the fields that follow.
                creditoCardArray.AddNew("CreditAcct", cartaoLinha, c => c.CreditAcct);
                creditoCardArray.AddNew("CreditType", cartaoLinha, c => ObterTipoCartao(c.MeioCaptura));
                creditoCardArray.AddNew("CreditCard", cartaoLinha, c => c.CartaoId);
                creditoCardArray.AddNew("VoucherNum", cartaoLinha, cartaoLinhaDb, x => x.Comprovante);
                creditoCardArray.AddNew("PaymentMethodCode", cartaoLinha, cartaoLinhaDb, x => x.MeioDePagamentoId);
                creditoCardArray.AddNew("CardValidUntil", cartaoLinha, cartaoLinhaDb, x => x.ValidadeCartao);
                creditoCardArray.AddNew("CreditCardNumber", cartaoLinha, cartaoLinhaDb, x => x.NumeroDoCartao);
                creditoCardArray.AddNew("NumOfPayments", cartaoLinha, cartaoLinhaDb, x => x.Parcelas);
                creditoCardArray.AddNew("FirstPaymentDue", cartaoLinha, cartaoLinhaDb, x => x.VecimentoParcela1);
                creditoCardArray.AddNew("ConfirmationNum", cartaoLinha, cartaoLinhaDb, x => x.NumeroNsu);
                // Amounts are rounded to two decimals. A midpoint value goes to the even digit
                // under the default rounding mode.
                creditoCardArray.AddNew("CreditSum", cartaoLinha, cartaoLinhaDb, x => Math.Round(x.ValorRecebido, 2));
                creditoCardArray.AddNew("FirstPaymentSum", cartaoLinha, cartaoLinhaDb, x => Math.Round(x.ValorParcela1, 2));
                creditoCardArray.AddNew("AdditionalPaymentSum", cartaoLinha, cartaoLinhaDb, x => Math.Round(x.ValorDemaisParcelas, 2));
                creditoCardArray.AddNew("SplitPayments", cartaoLinha, cartaoLinhaDb, x => x.GerarComprovantes);

                if (creditoCardArray.Count > 0)
                {
                    contasCreditoArray.Add(creditoCardArray);
                }
            }

            if (contasCreditoArray.Count > 0)
            {
                contaReceberJson.Add("PaymentCreditCards", contasCreditoArray);
            }
        }

        /// <summary>
        /// A capture type outside the three mapped values gives an empty string.
        /// </summary>
        private static string ObterTipoCartao(TipoRecebimentoCartaoEnum xCardType)
        {
            switch (xCardType)
            {
                case TipoRecebimentoCartaoEnum.regular:
                    return "cr_Regular";
                case TipoRecebimentoCartaoEnum.telefone:
                    return "cr_Telephone";
                case TipoRecebimentoCartaoEnum.transacaoInternet:
                    return "cr_InternetTransaction";
                default:
                    return string.Empty;
            }
        }

        private string ObterTipoObjeto(ContaReceberTipoEnum contaReceberTipoEnum)
        {
            switch (contaReceberTipoEnum)
            {
                case ContaReceberTipoEnum.contaReceber: return "rCustomer";
                case ContaReceberTipoEnum.contaContabil: return "rAccount";
                case ContaReceberTipoEnum.contaAPagar: return "rSupplier";
                default:
                    throw new ArgumentOutOfRangeException(nameof(contaReceberTipoEnum), contaReceberTipoEnum, null);
            }
        }

        /// <summary>
        /// The payment must already hold its internal number, as Incluir sets it. The call blocks
        /// until the cancel request completes.
        /// </summary>
        public void Cancelar(ContaReceber contaReceber, EmpresaLocal empresaLocal = null)
        {
            var cancelRequest = _serviceLayerApi.ObterServiceLayer().Request($"IncomingPayments({contaReceber.NumeroInterno})/Cancel").PostAsync();
            cancelRequest.Wait();
        }

        /// <summary>
        /// Returns false when no parameter was loaded or the flag is off. Otherwise it returns true
        /// when the message contains any of the eight annual or monthly budget texts, in Portuguese
        /// or English. This is a case-sensitive substring test, so the code prefix that Incluir's
        /// message carries does not prevent a match.
        /// </summary>
        public bool ValidaMensagemOrcamento(string mensagemUltimaErro)
        {
            if (_parametroGeral == null || !_parametroGeral.IgnorarAvisoDeOrcamentoDoSap) return false;

            string stringCompraraBr = "O valor excede o orçamento anual para a conta";
            string stringCompraraUs = "Amount exceeds annual budget for account";
            string stringCompraraMensalBr = "O valor excede o orçamento mensal para a conta";
            string stringCompraraMensalUS = "Amount exceeds monthly budget for account";
            string stringCompraraMensalBr2 = "Prestes a exceder o orçamento mensal para a conta";
            string stringCompraraMensalUS2 = "About to exceed the monthly budget for the account";
            string stringCompraraAnualBr2 = "Prestes a exceder o orçamento anual para a conta";
            string stringCompraraAnualUS2 = "About to exceed the annual budget for the account";

            return mensagemUltimaErro.Contains(stringCompraraBr) || mensagemUltimaErro.Contains(stringCompraraUs) || mensagemUltimaErro.Contains(stringCompraraMensalBr) || mensagemUltimaErro.Contains(stringCompraraMensalUS)
                                    || mensagemUltimaErro.Contains(stringCompraraMensalBr2) || mensagemUltimaErro.Contains(stringCompraraMensalUS2) || mensagemUltimaErro.Contains(stringCompraraAnualBr2) || mensagemUltimaErro.Contains(stringCompraraAnualUS2);
        }
    }
}
