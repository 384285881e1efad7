/*
 * Creates a supplier payment through the Service Layer for one payable account and returns a key
 * looked up from the created document. Incluir builds the payment JSON: a header, then one
 * PaymentInvoices entry per installment, with ObterTipoDocumentoSap choosing each entry's invoice
 * type. It then passes the same JsonObject to PreencherDadosDoBoletoSap, which adds project, bank
 * and bill-of-exchange data in place. Finally it posts the object to VendorPayments, blocks until
 * the call completes, and passes the returned DocEntry to the boletos repository to obtain the
 * value it returns.
 */
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar
{
    public class TodasAsContasAPagarSl : Dominio.Pagamentos.OrdemDePagamento.ContasAPagar.ITodasAsContasAPagar
    {
        /// <summary>
        /// Supplies the Service Layer client that Incluir requests again on each call.
        /// </summary>
        private readonly Dominio.ContextoDaAplicacao.IServiceLayerApi _serviceLayerApi;
        /// <summary>
        /// Read on every Incluir call, so changes to the parameters apply to the next payment
        /// without rebuilding this class.
        /// </summary>
        private readonly Dominio.Pagamentos.Parametros.ITodosOsParametros _todosOsParametros;
        /// <summary>
        /// Used only after a successful post, to turn the new payment's DocEntry into the key that
        /// Incluir returns.
        /// </summary>
        private readonly Dominio.Pagamentos.Administracoes.Boletos.ITodosOsBoletos _todosOsBoletos;
        public TodasAsContasAPagarSl(Dominio.ContextoDaAplicacao.IServiceLayerApi serviceLayerApi, ITodosOsParametros todosOsParametros, Dominio.Pagamentos.Administracoes.Boletos.ITodosOsBoletos todosOsBoletos)
        {
            _serviceLayerApi = serviceLayerApi;
            _todosOsParametros = todosOsParametros;
            _todosOsBoletos = todosOsBoletos;
        }

        /// <summary>
        /// Returns the key from ITodosOsBoletos rather than the Service Layer DocEntry. Any
        /// exception from PreencherDadosDoBoletoSap, such as an unsupported payment type, happens
        /// before the post, so nothing is created in that case.
        /// </summary>
        public int Incluir(ContaAPagarBoletoSap contaAPagar, ContratoBancarioDePagamento contrato)
        {
            var serviceLayer = _serviceLayerApi.ObterServiceLayer();
            var _parametro = _todosOsParametros.Obter();
            var pagamento = new SimpleJson.JsonObject
            {
                { "DocType", "rSupplier" },
                { "CardCode", contaAPagar.CodigoDoParceiro }
            };
            // A name that is null, empty or only whitespace is not sent here. The check at 42
            // fills only null or empty names, so a whitespace-only name leaves CardName out
            // entirely, and the two checks never both add the key.
            if (!string.IsNullOrWhiteSpace(contaAPagar.NomeDoParceiro))
            {
                pagamento.Add("CardName", contaAPagar.NomeDoParceiro);
            }
            if (!string.IsNullOrWhiteSpace(contaAPagar.Observacoes))
            {
                pagamento.Add("Remarks", contaAPagar.Observacoes.MaxLength(250));
            }
            if(string.IsNullOrEmpty(contaAPagar.NomeDoParceiro))
            {
                // Falls back to the first installment's supplier name. With no installments,
                // FirstOrDefault gives null and CardName is sent as null.
                pagamento.Add("CardName", contaAPagar.Parcelas.FirstOrDefault()?.NomeFornecedor);
            }
            pagamento.Add("DocDate", contaAPagar.DataDeLancamento.ToString("yyyy-MM-dd"));
            pagamento.Add("TaxDate", contaAPagar.DataDeLancamento.ToString("yyyy-MM-dd"));
            pagamento.Add("DueDate", contaAPagar.Pagamento.MeioDePagamento.DataDePagamento.ToString("yyyy-MM-dd"));
            // When the parameter flag is set, the document and tax dates move from the posting
            // date to the payment date. The indexer overwrites them because the keys already
            // exist. A null parameter object keeps the posting date.
            if (_parametro is not null && _parametro.LancamentoPrevisaoDataPagamento)
            {
                pagamento["DocDate"] = contaAPagar.Pagamento.MeioDePagamento.DataDePagamento.ToString("yyyy-MM-dd");
                pagamento["TaxDate"] = contaAPagar.Pagamento.MeioDePagamento.DataDePagamento.ToString("yyyy-MM-dd");
            }
            // Negative branch codes are sent as 0, for example -1 becomes 0 while 3 stays 3.
            var BPLId = contaAPagar.CodigoDaFilial < 0 ? 0 : contaAPagar.CodigoDaFilial;
            pagamento.Add("BPLID", BPLId);
            if (!string.IsNullOrEmpty(contaAPagar.ObervacoesDoDiario))
                pagamento.Add("JournalRemarks", contaAPagar.ObervacoesDoDiario);
            var parcelasPagas = new SimpleJson.JsonArray();
            foreach (var parcela in contaAPagar.Parcelas)
            {
                var parcelaPaga = new SimpleJson.JsonObject
                {
                    { "DocEntry", parcela.NumeroInterno }
                };
                var tipoDoc = ObterTipoDocumentoSap(parcela);
                parcelaPaga.Add("InvoiceType", tipoDoc);
                // Journal-entry installments are addressed by line (DocLine). Every other document
                // type is addressed by installment number (InstallmentId). Both take the same
                // NumeroDaParcela value.
                parcelaPaga.Add(parcela.TipoDeDocumento == Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.Lancamento ? "DocLine" : "InstallmentId", parcela.NumeroDaParcela);
                parcelaPaga.Add("SumApplied", parcela.TotalMoedaEstrangeira.To<double>());
                parcelaPaga.Add("AppliedFC", parcela.TotalMoedaEstrangeira.To<double>());
                // For journal entries, no discount fields are sent. Instead the discount is folded
                // into the applied amount, so a foreign total of 90 with a foreign discount of 10
                // is sent as 100 in both SumApplied and AppliedFC. The test uses the local
                // ValorDoDesconto, while the amounts use foreign-currency values.
                if (parcela.ValorDoDesconto > 0 && parcela.TipoDeDocumento == Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.Lancamento)
                {
                    parcelaPaga["SumApplied"] = parcela.TotalMoedaEstrangeira.To<double>() + parcela.ValorDescontoMoedaEstrangeira.To<double>();
                    parcelaPaga["AppliedFC"] = parcela.TotalMoedaEstrangeira.To<double>() + parcela.ValorDescontoMoedaEstrangeira.To<double>();
                }
                // Other document types send the discount separately, with the percentage rounded
                // to 6 decimals and the applied amounts left at the foreign total.
                if (parcela.ValorDoDesconto > 0 && parcela.TipoDeDocumento != Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.Lancamento)
                {
                    parcelaPaga.Add("DiscountPercent", decimal.Round(parcela.PercentualDescontoMoedaEstrangeira, 6).To<double>());
                    parcelaPaga.Add("TotalDiscount", parcela.ValorDescontoMoedaEstrangeira.To<double>());
                }
                // The U_ fields carry the local-currency breakdown of the installment: total,
                // discount, fine, interest, payment total and withheld tax.
                parcelaPaga.Add("U_TotalAPagar", parcela.TotalAPagar.To<double>());
                parcelaPaga.Add("U_ValorDoDesconto", parcela.ValorDoDesconto.To<double>());
                parcelaPaga.Add("U_PorcentMulta", parcela.PorcentagemMulta.To<double>());
                parcelaPaga.Add("U_ValorMulta", parcela.ValorMulta.To<double>());
                parcelaPaga.Add("U_PrcJurosMora", parcela.PorcentagemJurosMora.To<double>());
                parcelaPaga.Add("U_TipoDeJurosId", parcela.TipoDeJurosId.To<string>());
                parcelaPaga.Add("U_ValorDoJurosMora", parcela.ValorTotalJurosMora.To<double>());
                parcelaPaga.Add("U_TotalDoPagamento", parcela.TotalDoPagamento.To<double>());
                parcelaPaga.Add("U_ImpostoRetidoPag", parcela.ValorDoImpostoRetido.To<double>());

                // Distribution rules are sent only for dimensions with a non-blank value. Blank
                // ones are omitted rather than sent empty.
                if (!string.IsNullOrWhiteSpace(parcela.Dimensao1))
                    parcelaPaga.Add("DistributionRule", parcela.Dimensao1);
                if (!string.IsNullOrWhiteSpace(parcela.Dimensao2))
                    parcelaPaga.Add("DistributionRule2", parcela.Dimensao2);
                if (!string.IsNullOrWhiteSpace(parcela.Dimensao3))
                    parcelaPaga.Add("DistributionRule3", parcela.Dimensao3);
                if (!string.IsNullOrWhiteSpace(parcela.Dimensao4))
                    parcelaPaga.Add("DistributionRule4", parcela.Dimensao4);
                if (!string.IsNullOrWhiteSpace(parcela.Dimensao5))
                    parcelaPaga.Add("DistributionRule5", parcela.Dimensao5);
                parcelasPagas.Add(parcelaPaga);
            }
            pagamento.Add("PaymentInvoices", parcelasPagas);
            // Must run after the header is built. PreencherDadosDoBoletoSap may overwrite a
            // ProjectCode it added itself, and it adds BillOfExchangeAmount and BillOfExchange to
            // the same object.
            PreencherDadosDoBoletoSap(contaAPagar, contrato, pagamento);
            var request = serviceLayer.Request("VendorPayments");
            var resposta = request.PostAsync<Dominio.Sbo.SboContasAPagar>(pagamento);
            // Blocks on the asynchronous post. A failed request surfaces here as an
            // AggregateException from Wait, and the boleto lookup is skipped.
            resposta.Wait();
            var respostaObjeto = resposta.Result;
            var chaveBoleto = _todosOsBoletos.ObterChaveBoleto(respostaObjeto.DocEntry);
            return chaveBoleto;
        }

        /// <summary>
        /// Mutates pagamento in place. An early return when the payment object does not match its
        /// declared type leaves out BillOfExchange, BillOfExchangeAmount and the contract-based
        /// project. An unknown payment type throws instead.
        /// </summary>
        private static void PreencherDadosDoBoletoSap(ContaAPagarBoletoSap contaAPagar, ContratoBancarioDePagamento contrato, SimpleJson.JsonObject pagamento)
        {
            var boleto = new SimpleJson.JsonObject();
            if (!string.IsNullOrWhiteSpace(contaAPagar.FormaDePagamentoDoBoleto))
                boleto.Add("PaymentMethodCode", contaAPagar.FormaDePagamentoDoBoleto);
            // Uses IsNullOrEmpty, unlike the header's IsNullOrWhiteSpace check. Whitespace-only
            // remarks therefore reach the bill of exchange but not the payment header.
            if (!string.IsNullOrEmpty(contaAPagar.Observacoes))
            {
                boleto.Add("Remarks", contaAPagar.Observacoes.MaxLength(250));
            }
            // Bank country, bank code and account always come from the contract, whatever the
            // payment type.
            boleto.Add("BPBankCountry", contrato.PaisDoBanco);
            boleto.Add("BPBankCode", contrato.CodigoDoBanco);
            boleto.Add("BPBankAct", contrato.ContaCorrente);

            // Each case casts MeioDePagamento to the concrete type for that payment kind, to read
            // its project restriction and payment date. The date becomes the bill of exchange due
            // date.
            switch (contaAPagar.Pagamento.MeioDePagamento.TipoDePagamento)
            {
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.PagtoCtaCorrente:
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.TEDMesmaTitularidade:
                    var meioDePagamentoCredito = contaAPagar.Pagamento.MeioDePagamento as Dominio.Pagamentos.Administracoes.Transferencia.MeioDePagamentoTransferencia;
                    // A mismatched object returns from the whole method, not just the switch, so
                    // nothing from this method is added to pagamento.
                    if (meioDePagamentoCredito == null)
                        return;
                    boleto.Add("BillOfExchangeDueDate", meioDePagamentoCredito.DataDePagamento.ToString("yyyy-MM-dd"));
                    if (meioDePagamentoCredito.RestrigirProjeto)
                    {
                        pagamento.Add("ProjectCode", meioDePagamentoCredito.Projeto);
                    }

                    break;
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.PagtoBoleto:
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.PagtoConcessionarias:
                    {
                        var novoMeioDePagamento = contaAPagar.Pagamento.MeioDePagamento as Dominio.Pagamentos.Administracoes.Boletos.MeioDePagamentoBoleto;
                        if (novoMeioDePagamento == null)
                            return;

                        if (novoMeioDePagamento.RestrigirProjeto)
                        {
                            pagamento.Add("ProjectCode", novoMeioDePagamento.Projeto);
                        }
                        boleto.Add("BillOfExchangeDueDate", novoMeioDePagamento.DataDePagamento.ToString("yyyy-MM-dd"));
                    }
                    break;
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.PagamentoQrCodePix:
                    {
                        var meioDePagamentoPixQrCode = contaAPagar.Pagamento.MeioDePagamento as Dominio.Pagamentos.Administracoes.PixQrCodes.MeioDePagamentoPixQrCode;
                        if (meioDePagamentoPixQrCode == null)
                            return;
                        if (meioDePagamentoPixQrCode.RestrigirProjeto)
                        {
                            pagamento.Add("ProjectCode", meioDePagamentoPixQrCode.Projeto);
                        }
                        boleto.Add("BillOfExchangeDueDate", meioDePagamentoPixQrCode.DataDePagamento.ToString("yyyy-MM-dd"));
                    }
                    break;
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.PagtoTributosSemCodigoBarras:
                    {
                        var meioDePagamentoTributoSemCodigoDeBarras = contaAPagar.Pagamento.MeioDePagamento as Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras.MeioDePagamentoTributoSemCodigoDeBarra;
                        if (meioDePagamentoTributoSemCodigoDeBarras == null)
                            return;
                        if (meioDePagamentoTributoSemCodigoDeBarras.RestrigirProjeto)
                        {
                            pagamento.Add("ProjectCode", meioDePagamentoTributoSemCodigoDeBarras.Projeto);
                        }
                        boleto.Add("BillOfExchangeDueDate", meioDePagamentoTributoSemCodigoDeBarras.DataDePagamento.ToString("yyyy-MM-dd"));
                    }
                    break;
                case Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.OrdemPagtoADisposicao:
                    {
                        var meioDePagamentoOpd = contaAPagar.Pagamento.MeioDePagamento as Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao.MeioDePagamentoOrdemDePagamentoADisposicao;
                        if (meioDePagamentoOpd == null)
                            return;
                        if (meioDePagamentoOpd.RestrigirProjeto)
                        {
                            pagamento.Add("ProjectCode", meioDePagamentoOpd.Projeto);
                        }
                        boleto.Add("BillOfExchangeDueDate", meioDePagamentoOpd.DataDePagamento.ToString("yyyy-MM-dd"));
                    }
                    break;
                default:
                    // Thrown before the post, so an unsupported payment type creates no document.
                    throw new Exception("Tipo de Pagamento não implementado!");
            }
            // The contract setting takes precedence: the first installment's project replaces any
            // project set from the payment type. ContainsKey decides between overwriting and
            // adding, so the key is never added twice. With no installments, the project is sent
            // as null.
            if (contrato.AtribuirProjetoDocumentoPagamento)
            {
                if (pagamento.ContainsKey("ProjectCode"))
                {
                    pagamento["ProjectCode"] = contaAPagar.Parcelas.FirstOrDefault()?.Projeto;
                }
                else
                {
                    pagamento.Add("ProjectCode", contaAPagar.Parcelas.FirstOrDefault()?.Projeto);
                }
            }
            // Sums TotalDoPagamento over all installments and sends it as a double, for example
            // 100.50 + 49.50 gives 150. An empty installment list gives 0.
            pagamento.Add("BillOfExchangeAmount", (double)contaAPagar.Parcelas.Sum(c => c.TotalDoPagamento));
            pagamento.Add("BillOfExchange", boleto);
        }

        /// <summary>
        /// Maps the installment's document kind to the Service Layer invoice type. Any kind not
        /// listed, including future enum values, is treated like Nota and sent as a purchase
        /// invoice.
        /// </summary>
        private string ObterTipoDocumentoSap(Dominio.Pagamentos.Parcelas.Parcela parcela)
        {
            switch (parcela.TipoDeDocumento)
            {
                case Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.Nota:
                    return "it_PurchaseInvoice";
                case Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.NotaDeDevolucao:
                    return "it_PurchaseCreditNote";
                case Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.Lancamento:
                    return "it_JournalEntry";
                case Dominio.Pagamentos.Parcelas.TiposDeDocumentosDaParcelaEnum.AdiantamentoNota:
                    return "it_PurchaseDownPayment";
                default:
                    return "it_PurchaseInvoice";
            }
        }
    }
}
