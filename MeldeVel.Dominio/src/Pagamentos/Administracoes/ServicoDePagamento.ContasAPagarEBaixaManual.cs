/*
 * Turns supplier payment installments into ContaPagar write-off records for the Sbo layer, along
 * two routes. For an automatic payment, ObterContasPagarAPartirDoPagamento groups a Pagamento's
 * installments by branch. It builds one ContaPagar per branch, each with a bank transfer, and can
 * also append a LancamentoPagamento log entry per group. For a manual payment,
 * BaixarPorPagamentoManual validates a PagamentoManual and builds one ContaPagar per installment
 * through ObterContasAPagarSemAgrupador. It then lets PreencherMeioDePagamento attach the cheque,
 * cash or transfer, posts each record separately and collects the failures. Both routes read the
 * shared company currency (_detalheDaEmpresa), the payment parameters (_parametrosPagamento) and a
 * version check that sets the maximum history length.
 */
using FluentValidation;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        #region Logica

        /// <summary>
        /// Returns one ContaPagar per distinct FilialId in pagamento.Parcelas, so an empty
        /// installment list gives an empty result. lancamentosPagamento is optional: when null, no
        /// log entries are produced. ehAntecipacao switches the ledger account to the contract's
        /// ContaRiscoSacadoCodigo. The bank account is checked first, so a missing account fails
        /// before any record is built, and the message names the contract's bank country, code and
        /// account.
        /// </summary>
        private List<ContaPagar> ObterContasPagarAPartirDoPagamento(Pagamento pagamento, DateTime dataProcessamento, ContratoBancarioDePagamento contratoBancarioDePagamento, ContaBancariaDaEmpresa contaBancariaEmpresa, int codigoRetorno, List<LancamentoPagamento> lancamentosPagamento = null, bool ehAntecipacao = false)
        {
            if (contaBancariaEmpresa == null)
            {
                throw new Exception("Conta bancária da empresa não encontrada [País:" + contratoBancarioDePagamento.PaisDoBanco + " Banco:" + contratoBancarioDePagamento.CodigoDoBanco + " Conta: " + contratoBancarioDePagamento.ContaCorrente + "] para a baixa do pagamento!");
            }

            var contasPagar = new List<ContaPagar>();

            // Example: installments from branches 1, 1 and 2 give two groups and therefore two
            // ContaPagar records, the first with two lines.
            var gruposConta = pagamento.Parcelas.GroupBy(x => x.FilialId).ToList();
            gruposConta.ForEach(grupo =>
            {
                // Header fields such as partner, currency, rate and reference are all taken from
                // the group's first installment.
                var primeiraParcela = grupo.FirstOrDefault();
                if (primeiraParcela == null) throw new Exception($"Nenhum parcela selecionada para baixa do pagamento Nº[{pagamento.Codigo}] do Parceiro [{pagamento.ParceiroCodigo}-{pagamento.ParceiroNome}]");

                // DateTime.MinValue means no processing date was given; the first installment's
                // due date is then used for due, posting, document and transfer dates alike.
                var dataBaixa = dataProcessamento != DateTime.MinValue ? dataProcessamento : primeiraParcela.DataVencimento;

                // A positive installment-level form item overrides the payment-level one, and the
                // chosen value is reused on every line of the group.
                var itemDeFormulario = primeiraParcela.ItemDeFormulario > 0 ? primeiraParcela.ItemDeFormulario : pagamento.ItemDeFormulario;

                var contaAPagar = new ContaPagar
                {
                    CodigoDoParceiro = primeiraParcela.ParceiroCodigo,
                    NomeDoParceiro = primeiraParcela.ParceiroNome,
                    CodigoDaFilial = primeiraParcela.FilialId,
                    DataDeVencimento = dataBaixa,
                    DataDeLancamento = dataBaixa,
                    DataDoDocumento = dataBaixa,
                    TipoDeObjeto = ContaPagarTipoEnum.ContaPagarFornecedor,
                    ObervacoesDoDiario = ObterHistoricoPorPagamentoParcela(primeiraParcela),
                    ItemDeFormulario = itemDeFormulario
                };

                // The contract may have no settings for this branch; in that case the bank
                // account's own ledger account is kept.
                var filial = contratoBancarioDePagamento.Filiais.FirstOrDefault(x => x.FilialId == primeiraParcela.FilialId);

                // Precedence, with later assignments winning: bank account's ledger account, then
                // ContaCredito for a transitory branch, then ContaTransitoria when the contract
                // also has AgrupaBaixaTipoPag set, then the risk account when ehAntecipacao is
                // true.
                var contaContabil = contaBancariaEmpresa.ContaContabil;
                if (filial != null && filial.Transitoria) contaContabil = filial.ContaCredito;

                if (filial != null && filial.Transitoria && contratoBancarioDePagamento.AgrupaBaixaTipoPag)
                    contaContabil = filial.ContaTransitoria;

                //SE FOR ANTECIPACAO DE SACADO, MUDA CONTA CONTABIL
                if (ehAntecipacao)
                {
                    contaContabil = contratoBancarioDePagamento.ContaRiscoSacadoCodigo;
                }

                // The transfer total starts as the sum of foreign-currency totals. It switches to
                // the sum of TotalDoPagamento when the first installment's currency equals the
                // company currency, or when ConsiderarValorMoedaDocumento is 3. Example: USD
                // installments of 100 and 50 with company currency BRL and the parameter at 0 give
                // 150, read from TotalMoedaEstrangeira.
                decimal totalEmReal = grupo.Sum(p => p.TotalMoedaEstrangeira);
                if (_detalheDaEmpresa.MoedaCorrente == primeiraParcela.Moeda)
                    totalEmReal = grupo.Sum(p => p.TotalDoPagamento);

                if (_detalheDaEmpresa.MoedaCorrente != primeiraParcela.Moeda && _parametrosPagamento.ConsiderarValorMoedaDocumento == 3)
                    totalEmReal = grupo.Sum(p => p.TotalDoPagamento);

                contaAPagar.Transferencia = new ContaPagarTransferencia()
                {
                    ContaContabil = contaContabil,
                    DataTransferencia = dataBaixa,
                    Referencia = primeiraParcela.NumeroNota ?? primeiraParcela.DocumentoId.ToString(),
                    ValorTotal = totalEmReal,
                    Moeda = primeiraParcela.Moeda,
                    TaxaMoeda = primeiraParcela.TaxaMoedaCorrente
                };

                // Each installment becomes one line, and both its payment and document totals
                // carry TotalMoedaEstrangeira.
                foreach (var p in grupo)
                {
                    var observacaoDiario = ObterHistoricoPorPagamentoParcela(p);

                    var parcela = new ContaPagarParcela()
                    {
                        DocumentoId = p.DocumentoId,
                        TipoDocumentoId = p.TipoDocumento,
                        ParcelaId = p.ParcelaId,
                        ValorTotalPagamento = p.TotalMoedaEstrangeira,
                        ValorDoDesconto = p.ValorDoDesconto,
                        ValorTotalDocumento = p.TotalMoedaEstrangeira,
                        Dimensao1 = p.Dimensao1,
                        Dimensao2 = p.Dimensao2,
                        Dimensao3 = p.Dimensao3,
                        Dimensao4 = p.Dimensao4,
                        Dimensao5 = p.Dimensao5,
                        ObservacaoDiario = observacaoDiario,
                        ItemDeFormulario = itemDeFormulario
                    };

                    // User fields keyed by U_ names store the installment's breakdown as doubles;
                    // the interest type is stored as a string.
                    parcela.CamposDeUsuario.Add("U_TotalAPagar", p.TotalAPagar.To<double>());
                    parcela.CamposDeUsuario.Add("U_ValorDoDesconto", p.ValorDoDesconto.To<double>());
                    parcela.CamposDeUsuario.Add("U_PorcentMulta", p.PorcentagemMulta.To<double>());
                    parcela.CamposDeUsuario.Add("U_ValorMulta", p.ValorMulta.To<double>());
                    parcela.CamposDeUsuario.Add("U_PrcJurosMora", p.PorcentagemJurosMora.To<double>());
                    parcela.CamposDeUsuario.Add("U_TipoDeJurosId", p.TipoJuros.To<string>());
                    parcela.CamposDeUsuario.Add("U_ValorDoJurosMora", p.ValorTotalJurosMora.To<double>());
                    parcela.CamposDeUsuario.Add("U_TotalDoPagamento", p.TotalDoPagamento.To<double>());
                    parcela.CamposDeUsuario.Add("U_ImpostoRetidoPag", p.ValorDoImpostoRetido.To<double>());

                    contaAPagar.Parcelas.Add(parcela);
                }

                // The history length limit depends on the Sbo version: MaximoHistSap10 for version
                // 10 or later, otherwise MaximoHistSap09.
                var maximoLancamentoManual = _todosSboVersion.EhSap10OuSuperior()
                    ? MaximoHistSap10
                    : MaximoHistSap09;

                // Creates one log entry per branch group, identified by the first installment's
                // DocumentoId. BoletoId is cast to int and used as both the document and the
                // payment number.
                var lancamentoPagamento = new LancamentoPagamento()
                {
                    CodigoRetorno = codigoRetorno,
                    CodigoParcela = primeiraParcela.DocumentoId,
                    TipoLancamento = EnumExtention.GetDescription(TipoLancamentoPagamentoEnum.ContasPagar),
                    NumeroDocumento = (int)pagamento.BoletoId,
                    NumeroPagamento = (int)pagamento.BoletoId,
                    NumeroParceiro =  primeiraParcela.ParceiroCodigo,
                    NomeParceiro = primeiraParcela.ParceiroNome,
                    CodigoDaFilial = primeiraParcela.FilialId,
                    Observacao = primeiraParcela.ObervacoesDoDiario.MaxLength(maximoLancamentoManual)
                };

                lancamentosPagamento?.Add(lancamentoPagamento);

                contasPagar.Add(contaAPagar);
            });

            return contasPagar;
        }

        /// <summary>
        /// Builds "Ref. NF 123 - Name" for invoices and invoice returns, and "Ref. Doc 456 - Name"
        /// for manual entries and supplier advances. Any other document type yields "Ref.  - Name"
        /// with an empty middle part. The result is truncated to the version-dependent limit.
        /// </summary>
        private string ObterHistoricoPorPagamentoParcela(PagamentoParcela parcela)
        {
            string textoReferencia;
            string textoTipoDocumento = (TiposDeDocumentosDaParcelaEnum)parcela.TipoDocumento switch
            {
                TiposDeDocumentosDaParcelaEnum
                .NotaFiscalContasAPagar or
                TiposDeDocumentosDaParcelaEnum.DevolucaoNotaFiscalContasAPagar => $"NF {parcela.NumeroNota}",
                TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento or
                TiposDeDocumentosDaParcelaEnum.AdiantamentoDeFornecedor => $"Doc {parcela.DocumentoId}",
                _ => string.Empty,
            };
            var maximoLancamentoManual = _todosSboVersion.EhSap10OuSuperior()
                ? MaximoHistSap10
                : MaximoHistSap09;

            textoReferencia = $"Ref. {textoTipoDocumento} - {parcela.ParceiroNome}".MaxLength(maximoLancamentoManual);

            return textoReferencia;
        }

        public bool EhParaExibirPagamentoOnline()
        {
            var listaContatosBancarios = _servicoDoContrato.ObterTodos();

            // True when at least one contract is active and has PagamentoOnlineApi set; an empty
            // contract list gives false.
            return listaContatosBancarios.Count(x => !x.Inativo && x.PagamentoOnlineApi) > 0;
        }

        /// <summary>
        /// Forces EhGeracaoDeCheques to false before validation. ValidateAndThrow raises a
        /// FluentValidation exception on invalid input, so nothing is built or posted in that case.
        /// All records are built before the first post, which means a build error such as an
        /// unsupported payment type stops everything. Returns the request installments whose post
        /// failed; an empty list means every record was included.
        /// </summary>
        public List<Parcela> BaixarPorPagamentoManual(PagamentoManual pagamentoManual)
        {
            pagamentoManual.EhGeracaoDeCheques = false;
            
            _validatorPagamentoManual.ValidateAndThrow(pagamentoManual);

            var contasAPagarSap = ObterContasAPagarAPartirDePagamentoManual(pagamentoManual);

            var parcelasCanceladas = new List<Parcela>();

            foreach (var sboContaAPagar in contasAPagarSap)
            {
                try
                {
                    // Each record is posted on its own, so one failure does not stop the remaining
                    // posts or undo the earlier ones.
                    _todosOsContaPagarDoSap.Incluir(sboContaAPagar, null);
                }
                catch (Exception ex)
                {
                    // Failed lines are matched back to request installments by the triple of
                    // internal number, document type code and installment number.
                    var parcelasComErro = pagamentoManual.Parcelas.Where(p =>
                        sboContaAPagar.Parcelas.Exists(s => p.NumeroInterno == s.DocumentoId &&
                                                p.CodigoDoTipoDeDocumento == s.TipoDocumentoId &&
                                                p.NumeroDaParcela == s.ParcelaId)).ToList();

                    // The exception message is stored on each affected installment so the caller
                    // can show why it was cancelled.
                    parcelasComErro.ForEach(p => p.Observacao = ex.Message);

                    parcelasCanceladas.AddRange(parcelasComErro);
                }
            }

            return parcelasCanceladas;
        }

        /// <summary>
        /// Wraps the one-record-per-installment builder and copies its output into a list.
        /// </summary>
        private List<ContaPagar> ObterContasAPagarAPartirDePagamentoManual(PagamentoManual pagamentoManual)
        {
            var contaAPagar = new List<ContaPagar>();

            contaAPagar.AddRange(ObterContasAPagarSemAgrupador(pagamentoManual));

            return contaAPagar;
        }

        /// <summary>
        /// Creates one ContaPagar per manual installment with no grouping by supplier or branch.
        /// Each record gets exactly one line and its own means of payment.
        /// </summary>
        private IEnumerable<ContaPagar> ObterContasAPagarSemAgrupador(PagamentoManual pagamentoManual)
        {
            var contasAPagar = new List<ContaPagar>();

            foreach (var parcela in pagamentoManual.Parcelas)
            {
                // Same MinValue rule as the automatic route: with no payment date, the
                // installment's due date is used.
                var dataBaixa = pagamentoManual.DataPagamento != DateTime.MinValue ? pagamentoManual.DataPagamento : parcela.DataVencimento;

                string codigoFornecedor = parcela?.CodigoFornecedor;
                // The supplier is fetched by code only to compare its currency with the company
                // currency below.
                var parceiro = _todosOsParceiros.ObterPor(codigoFornecedor, null);

                // The configured template is used verbatim when suggestion is enabled and the
                // template is not blank after trimming. Otherwise the text is built as "Ref. NF
                // 123 - Supplier".
                var textoReferencia = _parametrosPagamento.SugerirHistoricoBaixaManual && !string.IsNullOrEmpty(_parametrosPagamento.TemplateBaixaManualObservacaoDiario?.Trim()) ?
                    _parametrosPagamento.TemplateBaixaManualObservacaoDiario :
                    $"Ref. {ObterHistoricoContaApagar(parcela)} - {parcela.NomeFornecedor}";

                var observacaoDiario = ObterObservacaoDiario(parcela, textoReferencia);

                var itemDeFormulario = parcela.ItemDeFormulario > 0 ?
                    parcela.ItemDeFormulario : pagamentoManual.ItemDeFormulario;

                var contaAPagar = new ContaPagar
                {
                    TipoDeObjeto = ContaPagarTipoEnum.ContaPagarFornecedor,
                    CodigoDoParceiro = parcela.CodigoFornecedor,
                    NomeDoParceiro = parcela.NomeFornecedor,
                    CodigoDaFilial = parcela.CodigoDaFilial,
                    DataDeVencimento = dataBaixa,
                    DataDeLancamento = dataBaixa,
                    DataDoDocumento = dataBaixa,
                    ObervacoesDoDiario = observacaoDiario,
                    ItemDeFormulario = itemDeFormulario,
            };

                string moedaSap = _detalheDaEmpresa.MoedaCorrente;

                // The record's currency is set to the company currency only when the supplier uses
                // a different currency and ConsiderarValorMoedaDocumento is 0; in every other case
                // Moeda is left unset.
                if (moedaSap != parceiro.Moeda && _parametrosPagamento.ConsiderarValorMoedaDocumento == 0)
                {
                    contaAPagar.Moeda = _detalheDaEmpresa.MoedaCorrente;
                }

                decimal totalDoPagamento = parcela.TotalDoPagamento;

                // For manual accounting entries the discount is folded into the paid amount,
                // because the line's discount field is forced to 0 for that type below. Example:
                // 900 paid with a 100 discount gives 1000 paid and 0 discount.
                if (parcela.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento && parcela.ValorDescontoMoedaEstrangeira > 0)
                    totalDoPagamento += parcela.ValorDescontoMoedaEstrangeira;

                // When a discount exists and the paid amount does not exceed the open balance, the
                // document total is the balance; otherwise it is TotalMoedaEstrangeira. Example:
                // 900 paid, balance 1000, discount 100 gives 1000.
                decimal totalDocumentoConvertido = (totalDoPagamento <= parcela.SaldoParcela && parcela.ValorDescontoMoedaEstrangeira > 0) ? parcela.SaldoParcela : parcela.TotalMoedaEstrangeira;

                var contaAPagarParcela = new ContaPagarParcela()
                {
                    DocumentoId = parcela.NumeroInterno,
                    TipoDocumentoId = parcela.CodigoDoTipoDeDocumento,
                    ParcelaId = parcela.NumeroDaParcela,
                    ValorTotalPagamento = totalDoPagamento,
                    ValorDoDesconto = parcela.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento ?
                    parcela.ValorDescontoMoedaEstrangeira : 0,
                    ValorTotalDocumento = totalDocumentoConvertido,
                    Dimensao1 = parcela.Dimensao1,
                    Dimensao2 = parcela.Dimensao2,
                    Dimensao3 = parcela.Dimensao3,
                    Dimensao4 = parcela.Dimensao4,
                    Dimensao5 = parcela.Dimensao5
                };

                //Campo usuario
                contaAPagarParcela.CamposDeUsuario.Add("U_TotalAPagar", parcela.TotalAPagar.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_ValorDoDesconto", parcela.ValorDescontoMoedaEstrangeira.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_PorcentMulta", parcela.PorcentagemMulta.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_ValorMulta", parcela.ValorMulta.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_PrcJurosMora", parcela.PorcentagemJurosMora.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_TipoDeJurosId", parcela.TipoDeJurosId.To<string>());
                contaAPagarParcela.CamposDeUsuario.Add("U_ValorDoJurosMora", parcela.ValorTotalJurosMora.To<double>());
                // Unlike the automatic route, U_TotalDoPagamento here holds the foreign-currency
                // total.
                contaAPagarParcela.CamposDeUsuario.Add("U_TotalDoPagamento", parcela.TotalMoedaEstrangeira.To<double>());
                contaAPagarParcela.CamposDeUsuario.Add("U_ImpostoRetidoPag", parcela.ValorDoImpostoRetido.To<double>());

                contaAPagar.Parcelas.Add(contaAPagarParcela);

                // Passes a one-item list, so every amount summed in PreencherMeioDePagamento
                // equals this installment's TotalDoPagamento.
                PreencherMeioDePagamento(contaAPagar, pagamentoManual, new List<Parcela> { parcela });

                contasAPagar.Add(contaAPagar);
            }

            return contasAPagar;
        }

        /// <summary>
        /// Same labels as ObterHistoricoPorPagamentoParcela, but reads NumeroInterno for the Doc
        /// number and does no truncation.
        /// </summary>
        private string ObterHistoricoContaApagar(Parcela parcela) => parcela.TipoDeDocumento switch
        {
            TiposDeDocumentosDaParcelaEnum.NotaFiscalContasAPagar or
            TiposDeDocumentosDaParcelaEnum.DevolucaoNotaFiscalContasAPagar => $"NF {parcela.NumeroNota}",
            TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento or
            TiposDeDocumentosDaParcelaEnum.AdiantamentoDeFornecedor => $"Doc {parcela.NumeroInterno}",
            _ => string.Empty,
        };

        /// <summary>
        /// Fills exactly one means of payment according to the manual payment type. Any other type
        /// throws, which aborts BaixarPorPagamentoManual before any post.
        /// </summary>
        private void PreencherMeioDePagamento(ContaPagar contaPagar, PagamentoManual pagamentoManual, List<Parcela> parcelasFornecedor)
        {
            switch (pagamentoManual.TipoDePagamentoManualEnum)
            {
                case TipoDePagamentoManualEnum.Cheque:

                    // With PagamentoUnicoParaBanco set, every cheque in the request is attached.
                    // Otherwise only cheques whose document id, type and installment match one of
                    // the given installments are attached. In both cases each cheque's Valor is
                    // the installments' summed TotalDoPagamento.
                    contaPagar.Cheques = pagamentoManual.PagamentoUnicoParaBanco ? pagamentoManual.Cheques.Select(c => new ContaPagarCheque
                    {
                        CodigoDoBanco = c.Banco,
                        ContaCorrente = c.ContaCorrente,
                        Agencia = c.Agencia,
                        ChequeManual = c.ChequeManual,
                        ContaContabil = c.ContaContabil,
                        DataVencimento = c.DataVencimento,
                        NumeroCheque = c.NumeroDoCheque,
                        PaisDoBanco = c.Pais,
                        Valor = parcelasFornecedor.Sum(p => p.TotalDoPagamento),
                    }).ToList() : pagamentoManual.Cheques.Where(p => parcelasFornecedor.Exists(
                        c => c.NumeroInterno == p.DocumentoId &&
                        c.CodigoDoTipoDeDocumento == p.TipoDocumentoId &&
                        c.NumeroDaParcela == p.ParcelaId)).Select(c => new ContaPagarCheque
                        {
                            CodigoDoBanco = c.Banco,
                            ContaCorrente = c.ContaCorrente,
                            Agencia = c.Agencia,
                            ChequeManual = c.ChequeManual,
                            ContaContabil = c.ContaContabil,
                            DataVencimento = c.DataVencimento,
                            NumeroCheque = c.NumeroDoCheque,
                            PaisDoBanco = c.Pais,
                            Valor = parcelasFornecedor.Sum(p => p.TotalDoPagamento),
                        }).ToList();
                    break;

                case TipoDePagamentoManualEnum.Dinheiro:

                    contaPagar.ContaContabilDinheiro = pagamentoManual.ContaContabilDinheiro;
                    // The cash amount is the summed TotalDoPagamento of the installments passed
                    // in.
                    contaPagar.ValorPagamentoDinheiro = parcelasFornecedor.Sum(p => p.TotalDoPagamento);

                    break;

                case TipoDePagamentoManualEnum.Transferencia:

                    // Replaces the transfer with the manual one. With no payment date, the
                    // transfer is dated DateTime.Today, unlike the record dates, which fall back
                    // to the due date.
                    contaPagar.Transferencia = new ContaPagarTransferencia
                    {
                        ContaContabil = pagamentoManual.ContaContabilTransf,
                        DataTransferencia = pagamentoManual.DataPagamento == DateTime.MinValue ? DateTime.Today : pagamentoManual.DataPagamento,
                        Referencia = pagamentoManual.ReferenciaTransf,
                        ValorTotal = parcelasFornecedor.Sum(p => p.TotalDoPagamento),
                    };

                    break;

                default:
                    throw new Exception("Tipo de Pagamento não implementado");
            }
        }

        #endregion Logica
    }
}
