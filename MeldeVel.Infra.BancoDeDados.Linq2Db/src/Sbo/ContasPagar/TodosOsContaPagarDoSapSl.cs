/*
 * Reads vendor payment records through the Linq2Db repository base and writes them through the
 * Service Layer's VendorPayments resource, reading from the optional EmpresaLocal database or,
 * without one, from the connected company database. Incluir and Atualizar build a JSON body with
 * ObterJson, which hands each field both the requested payment and a stored counterpart (an empty
 * one on insert) and delegates to the Preencher helpers for boleto, cheques, account lines and
 * invoices. After a successful POST, Incluir reads the created record back by document number and
 * date, copies its identifiers to the caller, and pushes the form item onto the related journal
 * entry's cash-flow lines, cancelling the payment if a later step throws. Write errors are
 * rethrown as a plain Exception carrying only a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasPagar
{
    public class TodosOsContaPagarDoSapSl : Repositorio<Dominio.Sbo.ContasPagar.ContaPagar>, ITodosOsContaPagarDoSap
    {
        /// <summary>
        /// Supplies CompanyDb, the database used whenever no EmpresaLocal is passed.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Each write asks it for a Service Layer session through ObterServiceLayer.
        /// </summary>
        private readonly IServiceLayerApi _serviceLayerApi;
        /// <summary>
        /// Used only after an insert, to read and update the journal entry tied to the payment.
        /// </summary>
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        /// <summary>
        /// Resolves account codes so the journal update can tell which accounts affect cash flow.
        /// </summary>
        private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;

        public TodosOsContaPagarDoSapSl(IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao, IServiceLayerApi serviceLayerApi, ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodasAsContaContabilDoSap todasAsContaContabilDoSap)
            : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _serviceLayerApi = serviceLayerApi;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
        }



        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// Matches on NumeroInterno and returns whatever FirstOrDefault gives, so null when no row
        /// matches; Atualizar turns that null into an exception.
        /// </summary>
        public Dominio.Sbo.ContasPagar.ContaPagar ObterPor(int contaPagarId, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var linq2DbContaPagar = ObterTabela(db);

                var contaPagar = linq2DbContaPagar.FirstOrDefault(x => x.NumeroInterno == contaPagarId);

                return contaPagar;
            });
        }

        /// <summary>
        /// Ids with no row are simply absent from the result, and an empty id list matches nothing.
        /// </summary>
        public List<Dominio.Sbo.ContasPagar.ContaPagar> ObterPor(List<int> contaPagarIds, EmpresaLocal empresaLocal = null)
        {
            var db = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

            return Executar(db, cn =>
            {
                var linq2DbContaPagar = ObterTabela(cn).Where(x => contaPagarIds.Contains(x.NumeroInterno));

                return linq2DbContaPagar.ToList();
            });
        }

        /// <summary>
        /// Used by Incluir, which only gets DocNum back from the POST; the document date from the
        /// request narrows the match.
        /// </summary>
        private Dominio.Sbo.ContasPagar.ContaPagar ObterPorNumero(int docNumero, DateTime dataDocumento,  EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var linq2DbContaPagar = ObterTabela(db);

                var contaPagar = linq2DbContaPagar.FirstOrDefault(x => x.NumeroDocumento == docNumero && x.DataDoDocumento == dataDocumento);

                return contaPagar;
            });
        }
        public void Incluir(Dominio.Sbo.ContasPagar.ContaPagar contaAPagar, EmpresaLocal empresaLocal = null)
        {

            // Declared outside the try so the catch can tell whether the created record was
            // already read back.
            Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd = null;

            try
            {

                // With no stored record passed, ObterJson compares each field against a fresh
                // ContaPagar.
                var doc = ObterJson(contaAPagar);

                var sl = _serviceLayerApi.ObterServiceLayer();

                var request = sl.Request("VendorPayments");

                // The response is deserialized into ContaPagarSapSl, which carries only DocNum.
                var response = request.PostAsync<ContaPagarSapSl>(doc, true);

                // Blocks synchronously; a failed task surfaces here as an AggregateException,
                // which ObterMensagemExcessao unwraps.
                response.Wait();

                var result = response.Result;

                // If no row matches, the next line throws a NullReferenceException while
                // contaPagarBd is still null, so the catch does not cancel anything.
                contaPagarBd = ObterPorNumero(result.DocNum, contaAPagar.DataDoDocumento, empresaLocal);
                // The form item is copied onto the reloaded record because
                // AtualizarItemFormularioLcmCasoNecessario reads ItemDeFormulario from it, not
                // from the request.
                contaPagarBd.ItemDeFormulario = contaAPagar.ItemDeFormulario;
                contaPagarBd.TipoDeObjeto = contaAPagar.TipoDeObjeto;

                // Hands the numbers generated by the server back to the caller's object.
                contaAPagar.NumeroDocumento = contaPagarBd.NumeroDocumento;
                contaAPagar.NumeroInterno = contaPagarBd.NumeroInterno;

                AtualizarItemFormularioLcmCasoNecessario(contaPagarBd, empresaLocal);
            }
            catch (Exception ex)
            {
                // Cancels only when a record was read back with a positive internal number, i.e.
                // the POST succeeded but a later step such as the journal update failed; an
                // exception from Cancelar replaces the original one.
                if (contaPagarBd != null && contaPagarBd.NumeroInterno > 0)
                {
                    Cancelar(contaPagarBd);
                }

                var mensagem = ObterMensagemExcessao(ex);
                // Only the message survives; the original exception type and stack are dropped.
                throw new Exception(mensagem);
            }
        }

        /// <summary>
        /// Example: a Wait failure wrapping an SLException hits the AggregateException case first,
        /// so the result is the inner exception's Message, not the ErrorDetails text; an
        /// AggregateException with no inner exceptions gives null.
        /// </summary>
        private static string ObterMensagemExcessao(Exception ex)
        {
            string mensagem;
            switch (ex)
            {
                case AggregateException aggregateException:
                    mensagem = aggregateException.InnerExceptions.FirstOrDefault()?.Message;
                    break;
                case SLException serviceLayerException:
                    // Only reached for an SLException thrown directly, not wrapped by Wait.
                    mensagem = serviceLayerException.ErrorDetails.Message.Value;
                    break;
                default:
                    mensagem = ex.Message;
                    break;
            }

            return mensagem;
        }

        private void AtualizarItemFormularioLcmCasoNecessario(Dominio.Sbo.ContasPagar.ContaPagar contaAPagarBd, EmpresaLocal empresaLocal)
        {

            // Nothing happens when there is no record or ItemDeFormulario is zero or negative.
            if (contaAPagarBd == null || contaAPagarBd.ItemDeFormulario <= 0) return;

            var lancamentoContabilBd = _todosOsLancamentoContabilDoSap.ObterPor(contaAPagarBd.TransacaoId, true, empresaLocal);

            // Collects both main and counterpart account codes so one query covers every code on
            // the entry; the list may hold duplicates.
            var contaContabeisIds = lancamentoContabilBd.Linhas.Select(x => x.ContaContabil).ToList();

            contaContabeisIds.AddRange(lancamentoContabilBd
                .Linhas.Select(x => x.ContaContrapartida)
                .ToList());

            var contasContabeis = _todasAsContaContabilDoSap.ObterPor(contaContabeisIds);

            // Edits go to the result of Copy2, while lancamentoContabilBd is passed alongside it
            // to Atualizar as the stored version.
            var lancamentoContabil = lancamentoContabilBd.Copy2();

            lancamentoContabil.Linhas.ForEach(l =>
            {

                //so atualiza a conta que tem interferência no fluxo de caixa

                var conta = contasContabeis.FirstOrDefault(x => x.Codigo == l.ContaContabil);

                // Lines whose main account is unknown or not flagged as cash-flow relevant keep
                // their current form item; only ContaContabil is checked here, not the
                // counterpart.
                if (conta == null || !conta.EhReleventeFluxoCaixa) return;

                l.ItemDeFormularioPadrao = contaAPagarBd.ItemDeFormulario;

            });

            _todosOsLancamentoContabilDoSap.Atualizar(lancamentoContabil, lancamentoContabilBd, empresaLocal);
        }

        public void Atualizar(Dominio.Sbo.ContasPagar.ContaPagar contaAPagar, EmpresaLocal empresaLocal = null)
        {
            try
            {
                // Reading the stored record first gives ObterJson the current values to compare
                // against.
                var contaPagarBd = ObterPor(contaAPagar.NumeroInterno, empresaLocal);

                if (contaPagarBd == null)
                {
                    throw new Exception($"Documento {contaAPagar.NumeroDocumento} não encontrado no Sap!");
                }

                var doc = ObterJson(contaAPagar, contaPagarBd);

                // When the built body has no keys, no request is sent.
                if (doc.Count <= 0) return;

                var sl = _serviceLayerApi.ObterServiceLayer();

                // The payment is addressed by NumeroInterno in the resource path.
                var request = sl.Request($"VendorPayments({contaAPagar.NumeroInterno})");

                var response = request.PatchAsync(doc);

                response.Wait();

            }
            catch (Exception ex)
            {
                // Same message flattening as Incluir, so callers see one exception shape from both
                // writes.
                var mensagem = ObterMensagemExcessao(ex);
                throw new Exception(mensagem);
            }

        }

        /// <summary>
        /// Called from Incluir's catch to undo a created payment; blocks until the Cancel POST
        /// completes.
        /// </summary>
        public void Cancelar(Dominio.Sbo.ContasPagar.ContaPagar contaPagar, EmpresaLocal empresaLocal = null)
        {
            var sl = _serviceLayerApi.ObterServiceLayer();

            var request = sl.Request($"VendorPayments({contaPagar.NumeroInterno})/Cancel");

            var response = request.PostAsync();

            response.Wait();
        }

        private SimpleJson.JsonObject ObterJson(Dominio.Sbo.ContasPagar.ContaPagar contaPagar,
            Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd = null)
        {

            // Insert case: an empty ContaPagar gives every selector something to compare against.
            if (contaPagarBd == null) contaPagarBd = new Dominio.Sbo.ContasPagar.ContaPagar();

            var contaPagarJson = new SimpleJson.JsonObject();

            contaPagarJson.AddNew("DocEntry", contaPagar, contaPagarBd, x => x.NumeroInterno);
            contaPagarJson.AddNew("DocTypte", contaPagar, contaPagarBd, x => ObterTipoDocumento(x.TipoDeObjeto));
            contaPagarJson.AddNew("CardCode", contaPagar, contaPagarBd, x => x.CodigoDoParceiro);
            contaPagarJson.AddNew("CardName", contaPagar, contaPagarBd, x => x.NomeDoParceiro);
            contaPagarJson.AddNew("DocDate", contaPagar, contaPagarBd, x => x.DataDeLancamento);
            contaPagarJson.AddNew("TaxDate", contaPagar, contaPagarBd, x => x.DataDoDocumento);
            contaPagarJson.AddNew("DueDate", contaPagar, contaPagarBd, x => x.DataDeVencimento);
            contaPagarJson.AddNew("ProjectCode", contaPagar, contaPagarBd, x => x.Projeto);
            contaPagarJson.AddNew("BPLID", contaPagar, contaPagarBd, x => x.CodigoDaFilial);
            contaPagarJson.AddNew("JournalRemarks", contaPagar, contaPagarBd, x => x.ObervacoesDoDiario);
            contaPagarJson.AddNew("AttachmentEntry", contaPagar, contaPagarBd, x => x.AnexoId);

            // Cash fields need both a positive amount and a non-empty account; for example, 100
            // with an empty account sends neither field.
            if (contaPagar.ValorPagamentoDinheiro > 0 && !string.IsNullOrEmpty(contaPagar.ContaContabilDinheiro))
            {
                contaPagarJson.AddNew("CashAccount", contaPagar, contaPagarBd, x => x.ContaContabilDinheiro);
                contaPagarJson.AddNew("CashSum", contaPagar, contaPagarBd, x => x.ValorPagamentoDinheiro);
            }


            // A null Transferencia counts as 0, so no transfer fields are sent.
            if ((contaPagar.Transferencia?.ValorTotal ?? 0) > 0)
            {
                var transferencia = contaPagar.Transferencia;
                var transferenciaBd = contaPagarBd.Transferencia ?? new ContaPagarTransferencia();


                contaPagarJson.AddNew("TransferAccount", transferencia, transferenciaBd, x => x.ContaContabil);
                // ValorTotal is converted with To<double> before it is sent.
                contaPagarJson.AddNew("TransferSum", transferencia, transferenciaBd, x => x.ValorTotal.To<double>());
                contaPagarJson.AddNew("TransferDate", transferencia, transferenciaBd, x => x.DataTransferencia);
                contaPagarJson.AddNew("TransferReference", transferencia, transferenciaBd, x => x.Referencia);
            }


            // Each helper adds its own top-level key only when it has something to send.
            PreencherBoleto(contaPagarJson, contaPagar, contaPagarBd);

            PreencherCheque(contaPagarJson, contaPagar, contaPagarBd);

            PreencherPagamentoPorConta(contaPagarJson, contaPagar, contaPagarBd);

            PreencherNotas(contaPagarJson, contaPagar, contaPagarBd);

            return contaPagarJson;

        }

        private void PreencherNotas(SimpleJson.JsonObject contaPagarJson, Dominio.Sbo.ContasPagar.ContaPagar contaPagar,
            Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd)
        {

            var notasJson = new SimpleJson.JsonArray();

            // Sorted by DocumentoId then ParcelaId so the array order is stable; the stored
            // installment is matched on the same pair, or an empty one is used.
            foreach (var parcelaPagar in contaPagar.Parcelas.OrderBy(c => c.DocumentoId).ThenBy(c => c.ParcelaId))
            {
                var notaBd = contaPagarBd.Parcelas.FirstOrDefault(c =>
                                 c.DocumentoId == parcelaPagar.DocumentoId && c.ParcelaId == parcelaPagar.ParcelaId) ??
                             new ContaPagarParcela();

                var notaJson = new SimpleJson.JsonObject();

                notaJson.AddNew("DocEntry", parcelaPagar, notaBd, x => x.DocumentoId);
                // InvoiceType is added from ObterTipoDeNota without any stored counterpart.
                notaJson.AddNew("InvoiceType", ObterTipoDeNota(parcelaPagar));
                notaJson.AddNew("InstallmentId", parcelaPagar, notaBd, x => x.ParcelaId);
                // DocLine comes from ObterLinhaDocumento: ParcelaId for type 30, otherwise 0.
                notaJson.AddNew("DocLine", parcelaPagar, notaBd, ObterLinhaDocumento);
                notaJson.AddNew("SumApplied", parcelaPagar, notaBd, x => x.ValorTotalDocumento);
                notaJson.AddNew("PaidSum", parcelaPagar, notaBd, x => x.ValorTotalPagamento);
                notaJson.AddNew("TotalDiscount", parcelaPagar, notaBd, x => x.ValorDoDesconto);
                notaJson.AddNew("DistributionRule", parcelaPagar, notaBd, x => x.Dimensao1);
                notaJson.AddNew("DistributionRule2", parcelaPagar, notaBd, x => x.Dimensao2);
                notaJson.AddNew("DistributionRule3", parcelaPagar, notaBd, x => x.Dimensao3);
                notaJson.AddNew("DistributionRule4", parcelaPagar, notaBd, x => x.Dimensao4);
                notaJson.AddNew("DistributionRule5", parcelaPagar, notaBd, x => x.Dimensao5);


                // User fields are added as raw key and value, with no comparison against the
                // stored installment.
                foreach (var campoDeUsuario in parcelaPagar.CamposDeUsuario)
                    notaJson.AddNew(campoDeUsuario.Key, campoDeUsuario.Value);


                // Empty objects are not added, and the PaymentInvoices key is omitted when the
                // array ends up empty.
                if (notaJson.Count > 0)
                {
                    notasJson.Add(notaJson);
                }
            }


            if (notasJson.Count > 0)
                contaPagarJson.Add("PaymentInvoices", notasJson);
        }

        /// <summary>
        /// For type 30, which ObterTipoDeNota maps to it_JournalEntry, the line is the installment
        /// id; ParcelaId 2 gives DocLine 2, and any other type gives 0.
        /// </summary>
        private int ObterLinhaDocumento(ContaPagarParcela parcelaPagar)
        {



            switch (parcelaPagar.TipoDocumentoId)
            {
                case 30:
                    //journal
                    return parcelaPagar.ParcelaId;
            }

            return 0;
        }

        /// <summary>
        /// Types not listed yield an empty string, which is still sent as InvoiceType.
        /// </summary>
        private string ObterTipoDeNota(ContaPagarParcela nota)
        {

            switch (nota.TipoDocumentoId)
            {
                case 18:
                    return "it_PurchaseInvoice";
                case 14:
                    return "it_CredItnote";
                case 19:
                    return "it_PurchaseCreditNote";
                case 204:
                    return "it_PurchaseDownPayment";
                case 30:
                    return "it_JournalEntry";
                default:
                    return string.Empty;
            }
        }

        private void PreencherPagamentoPorConta(SimpleJson.JsonObject contaPagarJson, Dominio.Sbo.ContasPagar.ContaPagar contaPagar,
            Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd)
        {
            // Only payments of type Conta get an account line; SumPaid and GrossAmount both take
            // ValorPagamentoDinheiro, the same value that feeds CashSum.
            if (contaPagar.TipoDeObjeto != ContaPagarTipoEnum.Conta) return;

            var contaJson = new SimpleJson.JsonObject();

            contaJson.AddNew("AccountCode", contaPagar, contaPagarBd, x => x.ContaContabil);
            contaJson.AddNew("SumPaid", contaPagar, contaPagarBd, x => x.ValorPagamentoDinheiro);
            contaJson.AddNew("GrossAmount", contaPagar, contaPagarBd, x => x.ValorPagamentoDinheiro);

            if (contaJson.Count > 0)
            {
                // The account line is sent as a one-element list under PaymentAccounts.
                contaPagarJson.Add("PaymentAccounts", new List<SimpleJson.JsonObject> { contaJson });
            }
        }

        private void PreencherCheque(SimpleJson.JsonObject contaPagarJson, Dominio.Sbo.ContasPagar.ContaPagar contaPagar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd)
        {
            // Skips when Cheques is null or empty.
            if (contaPagar?.Cheques == null || !contaPagar.Cheques.Any()) return;

            var chequesJson = new SimpleJson.JsonArray();

            foreach (var cheque in contaPagar.Cheques)
            {
                // The stored cheque is matched on bank, checking account, branch and ledger
                // account; if several match, the first one wins.
                var chequeBd = contaPagarBd.Cheques.FirstOrDefault(c => c.CodigoDoBanco == cheque.CodigoDoBanco && c.ContaCorrente == cheque.ContaCorrente && c.Agencia == cheque.Agencia
                && c.ContaContabil == cheque.ContaContabil) ?? new ContaPagarCheque();

                var chequeJson = new SimpleJson.JsonObject();

                chequeJson.AddNew("BankCode", cheque, chequeBd, x => x.CodigoDoBanco);
                chequeJson.AddNew("AccounttNum", cheque, chequeBd, x => x.ContaCorrente);
                chequeJson.AddNew("CountryCode", cheque, chequeBd, x => x.PaisDoBanco);
                chequeJson.AddNew("Branch", cheque, chequeBd, x => x.Agencia);
                chequeJson.AddNew("DueDate", cheque, chequeBd, x => x.DataVencimento);
                chequeJson.AddNew("Details", cheque, chequeBd, x => x.Observacao);
                chequeJson.AddNew("CheckAccount", cheque, chequeBd, x => x.ContaContabil);
                chequeJson.AddNew("CheckSum", cheque, chequeBd, x => x.Valor.To<double>());
                chequeJson.AddNew("ManualCheck", cheque, chequeBd, x=>x.ChequeManual);
                // CheckNumber is sent only for manual cheques.
                if(cheque.ChequeManual) chequeJson.AddNew("CheckNumber", cheque, chequeBd, x=>x.NumeroCheque);


                if (chequeJson.Count > 0)
                {
                    chequesJson.Add(chequeJson);
                }
            }


            if (chequesJson.Count > 0)
            {
                contaPagarJson.Add("PaymentChecks", chequesJson);
            }
        }

        private void PreencherBoleto(SimpleJson.JsonObject contaPagarJson, Dominio.Sbo.ContasPagar.ContaPagar contaPagar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBd)
        {
            // A null boleto counts as zero, so no boleto fields are sent.
            if ((contaPagar.Boleto?.ValorPagamento ?? 0).To<decimal>() <= 0) return;

            var boletoBd = contaPagarBd.Boleto ?? new ContaPagarBoleto();


            var boletoJson = new SimpleJson.JsonObject();

            boletoJson.AddNew("PaymentMethodCode", contaPagar.Boleto, boletoBd, x => x.FormaDePagamento);
            // Remarks are limited with MaxLength(250) before being sent.
            boletoJson.AddNew("Remarks", contaPagar.Boleto, boletoBd, x => x.Observacoes.MaxLength(250));
            boletoJson.AddNew("BPBankCountry", contaPagar.Boleto, boletoBd, x => x.PaisDoBanco);
            boletoJson.AddNew("BPBankCode", contaPagar.Boleto, boletoBd, x => x.CodigoDoBanco);
            boletoJson.AddNew("BPBankAct", contaPagar.Boleto, boletoBd, x => x.ContaCorrente);
            boletoJson.AddNew("BillOfExchangeDueDate", contaPagar.Boleto, boletoBd, x => x.DataPagamento);
            boletoJson.AddNew("BillOfExchangeDueDate", contaPagar.Boleto, boletoBd, x => x.DataPagamento);


            // When no boleto field was added, BillOfExchangeAmount is not sent either.
            if (boletoJson.Count <= 0) return;

            contaPagarJson.Add("BillOfExchange", boletoJson);

            // The amount goes on the top-level object, not inside BillOfExchange.
            contaPagarJson.AddNew("BillOfExchangeAmount", contaPagar.Boleto, boletoBd, x => x.ValorPagamento);
        }

        /// <summary>
        /// Unlisted enum values throw ArgumentOutOfRangeException out of ObterJson; in Incluir that
        /// happens before the POST, so there is nothing to cancel.
        /// </summary>
        private string ObterTipoDocumento(ContaPagarTipoEnum contaReceberTipoEnum)
        {
            switch (contaReceberTipoEnum)
            {
                case ContaPagarTipoEnum.Cliente: return "rCustomer";
                case ContaPagarTipoEnum.Conta: return "rAccount";
                case ContaPagarTipoEnum.Fornecedor: return "rSupplier";
                default: throw new ArgumentOutOfRangeException(nameof(contaReceberTipoEnum), contaReceberTipoEnum, null);
            }
        }

        /// <summary>
        /// Holds the POST response; DocNum is the only field read from it.
        /// </summary>
        private sealed class ContaPagarSapSl
        {
            public int DocNum { get; set; }
        }
    }
}
