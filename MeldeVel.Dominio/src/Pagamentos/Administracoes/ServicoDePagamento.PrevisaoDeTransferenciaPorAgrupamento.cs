/*
 * Builds one transfer payment forecast (a Boleto) per supplier from a list of installments and
 * appends it to the caller's list. Each supplier group gets a bank account, a contract, dates and
 * a discount, then a transfer type, an optional currency conversion and its installments, in that
 * order. A MeioDePagamentoTransferencia is then built from the finished forecast and validated,
 * and any failure is stored on the forecast rather than thrown. The helpers read the
 * _parametrosPagamento field, which is loaded at the start of each call. Currency conversion
 * changes the installments' TotalDoPagamento in place.
 */
#region Usings

using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Parceiros;

#endregion

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        #region Private Methods

        private void ObterPrevisaoDePagamentoPorAgrupamentoDeParcela(List<Parcela> parcelas, ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote, ContratoBancarioDePagamento contratoBancario, List<Boletos.Boleto> listaDePrevisaoDePagamento, ParceiroContato contatoBeneficiario, List<ConfiguracaoDeBanco> configuracoesBanco, FinalidadeDocOuTed finalidadeDocTed, List<Parceiro> parceiros, List<ContaBancariaDoParceiro> contasDoParceiro, List<ContratoBancarioDePagamento> contratosPadroesDasFiliais)
        {
            // Loaded before the loop because
            // PreencherContaPadraoParceiroComContaDocumentoSeNecessario and
            // ConverterValorParaMoedaCorrenteSeNecessarioTransferenciaEmLote read this field
            // rather than taking it as an argument.
            _parametrosPagamento = _todosOsParametros.Obter();
            foreach (var grupoFornecedor in parcelas.GroupBy(x => x.CodigoFornecedor))
            {
                // Sorting by ContaPadrao descending puts the account with the highest ContaPadrao
                // value first among this supplier's accounts. The result is null when the supplier
                // has no account.
                var contaPadraoDoParceiro = contasDoParceiro.Where(p => p.CodigoDoParceiro == grupoFornecedor.Key).OrderByDescending(x => x.ContaPadrao).FirstOrDefault();

                // May replace the account with one that matches the payment details given on an
                // installment. It can also set the account to null when such an installment exists
                // but no account matches it.
                PreencherContaPadraoParceiroComContaDocumentoSeNecessario(parcelas, contasDoParceiro, grupoFornecedor.Key, ref contaPadraoDoParceiro);

                // Empty when there is no account. It is compared with the contract's bank code to
                // choose between same-bank and other-bank transfer types.
                var bancoDoPagamento = contaPadraoDoParceiro?.CodigoDoBanco ?? string.Empty;

                var parceiro = parceiros.FirstOrDefault(x => x.Codigo == grupoFornecedor.Key);

                // Sorted by due date descending, so the "first" installment is the one due latest.
                // For example, with due dates on the 10th and the 20th, the 20th drives the
                // payment date, and that installment's branch, currency and launch date are used.
                var parcelasDoGrupo = parcelas.Where(p => p.CodigoFornecedor == grupoFornecedor.Key).OrderByDescending(x => x.DataVencimento);
                var primeiraParcela = parcelasDoGrupo.FirstOrDefault();
                // The bank configuration is keyed by the contract's bank, not by the supplier's
                // bank.
                var configuracao = configuracoesBanco.FirstOrDefault(x => x.CodigoDoBanco == contratoBancario.CodigoDoBanco);

                var finalidadeDocTedCodigo = finalidadeDocTed?.Codigo ?? "";

                // With this option, the contract, the configuration and the DOC/TED purpose code
                // come from the default contract of the latest installment's branch. Empty objects
                // are used when nothing matches, so later member access still works. Because the
                // parameter itself is reassigned, each later supplier gets it reassigned again.
                if (parametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial)
                {
                    contratoBancario = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == primeiraParcela?.CodigoDaFilial) ?? new ContratoBancarioDePagamento();
                    configuracao = configuracoesBanco.FirstOrDefault(x => x.CodigoDoBanco == contratoBancario.CodigoDoBanco) ?? new ConfiguracaoDeBanco();
                    finalidadeDocTedCodigo = configuracao?.FinalidadeDocOuTed ?? "";
                }

                var dataDoVencimentoDaPrimeiraParcela = primeiraParcela?.DataVencimento ?? DateTime.Today;
                // Due date moved to the next business day by the business-day service.
                var proximoVencimentoDiaUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(dataDoVencimentoDaPrimeiraParcela); // DATA VENCIMENTO
                // The payment date is either that business-day due date or the single transfer
                // date fixed for the whole batch.
                var dataDePagamento = parametroDaTransferenciaEmLote.PagarNaDataVencimentoDaPacela ? proximoVencimentoDiaUtil : parametroDaTransferenciaEmLote.DataDaTransferencia; // DATA PAGAMENTO 

                // The suggested discount date applies only when the parameter is on and the latest
                // installment carries a discount code. It may move the payment date used for the
                // discount total and DueDate.
                var considerarDescontoCondicaoPagamento = (_parametrosPagamento?.ConsiderarDescontoCondicaoPagamento ?? false) && !string.IsNullOrEmpty(primeiraParcela.DescontoCodigo);
                if (considerarDescontoCondicaoPagamento)
                    dataDePagamento = _servicoDeParcela.ObterDataSugestaoPagamentoDescontoCondicaoPagamento(primeiraParcela, dataDePagamento);

                var dataDoLancamento = primeiraParcela.DataLancamento;
                var descontoCondicaoPagamento = decimal.Zero;

                // This checks only the parameter, so the discount total is computed for the whole
                // group at the final payment date even when the latest installment has no discount
                // code.
                if (_parametrosPagamento?.ConsiderarDescontoCondicaoPagamento ?? false)
                    descontoCondicaoPagamento = _servicoDeParcela.ObterTotalDeDescontoCondicaoDePagamento(grupoFornecedor.ToList(), dataDePagamento);

                // The sum is taken before any currency conversion.
                // ConverterValorParaMoedaCorrenteSeNecessarioTransferenciaEmLote recomputes BoeSum
                // after converting.
                var totalDoPagamentoDasParcela = parcelas.Where(p => p.CodigoFornecedor == grupoFornecedor.Key).Sum(p => p.TotalDoPagamento);

                // An agency or account made only of zeros becomes empty: "0000" gives "". Any
                // other value is kept untrimmed, so "0123" stays "0123". The transfer type
                // defaults to CreditoEmContra when the banks match and to DOC otherwise, and
                // ObtemTipoDeTransferencia may overwrite it.
                var boleto = new Boletos.Boleto
                {
                    CardCode = grupoFornecedor.Key,
                    CardName = parceiro.RazaoSocial,
                    CodigoDoContrato = contratoBancario.Codigo,
                    CodigoContaDoForn = contaPadraoDoParceiro?.Codigo ?? Convert.ToInt32(decimal.Zero),
                    CodigoBanco = contaPadraoDoParceiro?.CodigoDoBanco ?? string.Format("{0}", (decimal.Zero)),
                    NumeroDaAgencia = !string.IsNullOrEmpty(contaPadraoDoParceiro?.NumeroDaAgencia?.TrimStart('0')) ? contaPadraoDoParceiro.NumeroDaAgencia : "",
                    NumeroDaConta = !string.IsNullOrEmpty(contaPadraoDoParceiro?.NumeroDaConta?.TrimStart('0')) ? contaPadraoDoParceiro.NumeroDaConta : "",
                    TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0,
                    BoeSum = totalDoPagamentoDasParcela,
                    TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                    SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                    TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia,
                    TipoMeioPagamento = (int)TiposDeMeioPagamento.Transferencia,
                    SegmentoDoBoleto = 0,
                    Finalidade = finalidadeDocTedCodigo,
                    TipoTransfEnum = bancoDoPagamento == (contratoBancario?.CodigoDoBanco ?? "") ? TiposDeTransferenciaEnum.CreditoEmContra : TiposDeTransferenciaEnum.DOC, // Define o padrão para o DOC
                    DataVencimento = proximoVencimentoDiaUtil,
                    TipoDePagamentoBanco = finalidadeDocTed?.TipoDePagamento ?? 0,
                    ItemDeFormulario = parametroDaTransferenciaEmLote.ItemDeFormulario,
                    BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                    Contrato = parametroDaTransferenciaEmLote.Contrato,
                    ConfiguracaoDeBanco = configuracao,
                    DataLancamento = dataDoLancamento,
                    TotalDesconto = descontoCondicaoPagamento,
                    PermitirRiscoSacado = parametroDaTransferenciaEmLote.PermitirRiscoSacado,
                    Moeda = primeiraParcela.Moeda,
                    TotalMoedaEstrangeira = primeiraParcela.TotalMoedaEstrangeira,
                    Operacao = contaPadraoDoParceiro?.Operacao ?? string.Empty
                };
                // Note, form item, invoice number and transfer-type lookups below scan only this
                // supplier's group, so each forecast takes the first matching installment of its
                // own supplier.
                var parcelaDaNota = grupoFornecedor.FirstOrDefault(x => x.NumeroNota > decimal.Zero);
                // Invoice reference data is copied only from a non-manual accounting entry, and
                // only when the contract generates segment F or risk sacado is allowed.
                if (parcelaDaNota != null && parcelaDaNota.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                {
                    if (contratoBancario.GerarSegmentoF || boleto.PermitirRiscoSacado)
                    {
                        boleto.DataReferenciaNota = parcelaDaNota.DataDocumento;
                        boleto.NumeroDaNota = parcelaDaNota.NumeroNota.ToString();
                        boleto.NumeroParcelaNotificacao = parcelaDaNota.NumeroDaParcela.ToString();
                        boleto.SerieStr = parcelaDaNota.SerieStr;
                    }
                }

                // An installment's form item overrides the batch value on the forecast.
                var parcelaComIf = grupoFornecedor.FirstOrDefault(x => x.ItemDeFormulario > decimal.Zero);
                if (parcelaComIf != null)
                {
                    boleto.ItemDeFormulario = parcelaComIf.ItemDeFormulario;
                }

                var parcelaComNumeroDaFatura = grupoFornecedor.FirstOrDefault(x => !string.IsNullOrEmpty(x.NumeroDaFatura));
                if (parcelaComNumeroDaFatura != null) boleto.NumeroDaFatura = parcelaComNumeroDaFatura.NumeroDaFatura;

                // The lookups below scan only this supplier's group.
                var parcelaComTipoTransferencia = grupoFornecedor.FirstOrDefault(x => x.TipoTransfRealizar > decimal.Zero);
                // This overwrites the shared batch parameter only for this supplier; the chosen
                // transfer type is restored right after it is applied.
                var tipoDeTransferenciaDoLote = parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum;
                // The installment's numeric transfer type is cast straight to the batch enum.
                if (parcelaComTipoTransferencia != null) parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum = (TipoTransferenciaPadraoEnum)parcelaComTipoTransferencia.TipoTransfRealizar;

                ObtemTipoDeTransferencia(parametroDaTransferenciaEmLote, contratoBancario, contaPadraoDoParceiro, bancoDoPagamento, boleto);
                // Restores the batch value so the next supplier starts from the batch's own
                // transfer type.
                parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum = tipoDeTransferenciaDoLote;

                // Records the payment-generation occurrence on the forecast.
                var ocorrencia = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");
                boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrencia);
                // Runs after the transfer type is set and before the payment means copies
                // FormaDePagamentoBanco and the transfer fields.
                UpdateDadosTransferencia(contratoBancario, boleto, bancoDoPagamento);
                ObterFormaDePagamentoBancoTransferenciaEmLote(boleto);
                // May rewrite the installments' totals and BoeSum, so it must run before BoeSum is
                // copied into the payment means.
                ConverterValorParaMoedaCorrenteSeNecessarioTransferenciaEmLote(parcelas, boleto, grupoFornecedor);
                // Attaches every installment of this supplier to the forecast.
                boleto.IncluirParcela(parcelas.Where(x => x.CodigoFornecedor == grupoFornecedor.Key).ToArray());
                boleto.CreateDate = _dataDoServidor.DataAgora();
                // DueDate holds the payment date, while DataVencimento keeps the business-day due
                // date.
                boleto.DueDate = dataDePagamento;
                // Mirrors the forecast's final values, so it must be built after every adjustment
                // above. The validator receives the repositories of bank configurations, contracts
                // and parameters.
                var meioDePagamentoTransferencia = new MeioDePagamentoTransferencia(new ValidadorDeMeioDePagamentoTransferencia(_todasAsConfiguracaoesDeBancos, _todosContratos, _todosOsParametros))
                {
                    CodigoDoBanco = boleto.CodigoBanco,
                    CodigoDoContrato = boleto.CodigoDoContrato,
                    CodigoDaContaDoFornecedor = boleto.CodigoContaDoForn,
                    NumeroDaConta = boleto.NumeroDaConta,
                    NumeroDaAgencia = boleto.NumeroDaAgencia,
                    FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)boleto.FormaDePagamentoBanco,
                    CodigoDoTipoDeTransferencia = boleto.TipoTransf,
                    DataDePagamento = dataDePagamento,
                    FinalidadeDoDocOuTed = boleto.Finalidade,
                    SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)boleto.SegmentoDoBoleto,
                    TipoDeTransferencia = boleto.TipoTransfEnum,
                    TipoDoBoleto = 0,
                    TotalDoPagamento = boleto.BoeSum,
                    TipoDePagamentoBanco = finalidadeDocTed?.TipoDePagamento ?? 0,
                    RestrigirProjeto = parametroDaTransferenciaEmLote.RestringirProjeto,
                    Projeto = parametroDaTransferenciaEmLote.Projeto,
                    ItemDeFormulario = parametroDaTransferenciaEmLote.ItemDeFormulario,
                    BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                    TipoContaFornecedor = boleto.TipoContaFornecedor,
                    TipoChavePix = boleto.TipoChavePix,
                    ChavePix = boleto.ChavePix,
                    Contrato = contratoBancario,
                    ConfiguracaoDeBanco = configuracao,
                    PermitirRiscoSacado = boleto.PermitirRiscoSacado,
                    Operacao = boleto.Operacao
                };
                // Assumed valid, and cleared only if validation throws.
                boleto.BoletoEhValido = true;
                if (_parametrosPagamento is { SugerirObservacaoDoumentoNaPrevisao: true })
                {
                    // Collects distinct non-empty observations from every installment in the list
                    // passed in, not only this group. For example, "A", "A", "B" gives "A, B".
                    var observacao = string.Join(", ", parcelas.Where(x => !string.IsNullOrEmpty(x.Observacao)).GroupBy(x => x.Observacao).Select(x => x.Key));
                    meioDePagamentoTransferencia.Observacoes = observacao;
                    boleto.Observacao = observacao;
                }

                // Runs before validation so the validator sees the forecast's final payment type.
                meioDePagamentoTransferencia.AtualizarMeioDePagamento(boleto.TipoMeioPagamentoEnum);

                try
                {
                    meioDePagamentoTransferencia.ValidateAndThrow();
                }
                catch (Exception e)
                {
                    // The "Validation failed: " prefix and line breaks are removed so the log is a
                    // single line. The forecast is still added to the list when invalid.
                    boleto.BoletoEhValido = false;
                    boleto.LogValidacao = e.Message.Replace("Validation failed: ", "").Replace("\n", " ").Replace("\r", " ");
                }

                // Runs after validation with the branch-default-contract flag and may add to the
                // forecast's validation log.
                ValidarEPreencherLogParaContratoPadraoFilial(parametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial, boleto);


                // The forecast keeps the payment means it was validated with.
                boleto.VinculeMeioDePagamento(meioDePagamentoTransferencia);
                listaDePrevisaoDePagamento.Add(boleto);
            }
        }

        /// <summary>
        /// Converts foreign-currency installments to the company currency when
        /// ConsiderarValorMoedaDocumento is 2. It works on the whole list when no group is given,
        /// otherwise on the group. Totals are changed in place, so a second call would convert the
        /// same installments again.
        /// </summary>
        private void ConverterValorParaMoedaCorrenteSeNecessarioTransferenciaEmLote(List<Parcela> parcelas, Boleto previsao, IGrouping<string, Parcela> grupoFornecedor = null)
        {
            if (_parametrosPagamento == null)
                return;
            if (_parametrosPagamento.ConsiderarValorMoedaDocumento != 2)
                return;

            var parcelasAConverter = grupoFornecedor == null ? parcelas : grupoFornecedor.ToList();
            parcelasAConverter.ForEach(parcela =>
            {
                if (parcela.Moeda == _detalheDaEmpresa.MoedaCorrente)
                    return;

                // A zero rate leaves the total unchanged. Otherwise the total is multiplied by the
                // rate and rounded to 2 decimals: 100.00 × 5.1234 gives 512.34.
                var totaldopagamento = parcela.TaxaMoedaCorrente == decimal.Zero ? parcela.TotalDoPagamento : decimal.Round(parcela.TotalDoPagamento * parcela.TaxaMoedaCorrente, 2);
                parcela.TotalDoPagamento = totaldopagamento;
            });

            // Recomputed after conversion, so BoeSum matches the converted installment totals.
            var totalValoresGrupo = grupoFornecedor == null ? parcelas.Sum(p => p.TotalDoPagamento) : parcelas.Where(p => p.CodigoFornecedor == grupoFornecedor.Key).Sum(p => p.TotalDoPagamento);

            previsao.BoeSum = totalValoresGrupo;
        }

        /// <summary>
        /// Sets the forecast's transfer type, account type and payment means from the batch's
        /// transfer type and whether the supplier's bank equals the contract's bank. An empty
        /// supplier bank equals a null contract bank, since both compare as "". Values other than
        /// Pix, Ted and Doc leave the defaults set when the forecast was built.
        /// </summary>
        private static void ObtemTipoDeTransferencia(ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote, ContratoBancarioDePagamento contratoBancario, ContaBancariaDoParceiro? contaPadraoDoParceiro, string bancoDoPagamento, Boletos.Boleto previsao)
        {
            switch (parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum)
            {
                case TipoTransferenciaPadraoEnum.Pix:
                    if (bancoDoPagamento == (contratoBancario.CodigoDoBanco ?? ""))
                    {
                        // Inside the Pix case the second condition is always true, so Pix is
                        // chosen even without a key. ChavePix then becomes "" and TipoChavePix
                        // becomes 0.
                        if (!string.IsNullOrEmpty(contaPadraoDoParceiro?.ChavePix) || parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum == TipoTransferenciaPadraoEnum.Pix)
                        {
                            previsao.ChavePix = contaPadraoDoParceiro?.ChavePix ?? "";
                            previsao.TipoChavePix = contaPadraoDoParceiro?.TipoChavePix ?? 0;
                            previsao.TipoTransfEnum = TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco;
                            previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                            previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.PixTransferencia;
                        }
                    }
                    else
                    {
                        // Same as the same-bank branch, but marks the Pix as going to another
                        // bank.
                        if (!string.IsNullOrEmpty(contaPadraoDoParceiro?.ChavePix) || parametroDaTransferenciaEmLote.TipoDeTransferenciaEnum == TipoTransferenciaPadraoEnum.Pix)
                        {
                            previsao.ChavePix = contaPadraoDoParceiro?.ChavePix ?? "";
                            previsao.TipoChavePix = contaPadraoDoParceiro?.TipoChavePix ?? 0;
                            previsao.TipoTransfEnum = TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco;
                            previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                            previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.PixTransferencia;
                        }
                    }
                    break;
                // TED becomes an internal credit when the banks match and TED_CIP otherwise. Both
                // keep the plain Transferencia payment means.
                case TipoTransferenciaPadraoEnum.Ted:
                    if (bancoDoPagamento == (contratoBancario.CodigoDoBanco ?? ""))
                    {
                        previsao.TipoTransfEnum = TiposDeTransferenciaEnum.CreditoEmContra;
                        previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                        previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia;
                    }
                    else
                    {
                        previsao.TipoTransfEnum = TiposDeTransferenciaEnum.TED_CIP;
                        previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                        previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia;
                    }
                    break;
                // DOC likewise becomes an internal credit when the banks match and stays DOC
                // otherwise.
                case TipoTransferenciaPadraoEnum.Doc:
                    if (bancoDoPagamento == (contratoBancario.CodigoDoBanco ?? ""))
                    {
                        previsao.TipoTransfEnum = TiposDeTransferenciaEnum.CreditoEmContra;
                        previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                        previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia;
                    }
                    else
                    {
                        previsao.TipoTransfEnum = TiposDeTransferenciaEnum.DOC;
                        previsao.TipoContaFornecedor = contaPadraoDoParceiro?.TipoConta ?? 0;
                        previsao.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia;
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the supplier's account with the one given on an installment, only when the
        /// parameters allow it.
        /// </summary>
        private void PreencherContaPadraoParceiroComContaDocumentoSeNecessario(List<Parcela> parcelas, List<ContaBancariaDoParceiro> contasDoParceiro, string parceiroCodigo, ref ContaBancariaDoParceiro contaPadraoDoParceiro)
        {
            if (_parametrosPagamento == null || !_parametrosPagamento.PermitirInformarContaPagamentoDocumento) return;

            // The installment returned here supplies the bank, agency and account to match.
            var parcelaComConta = ObterParcelaComContaParaPagamento(parcelas, parceiroCodigo);

            if (parcelaComConta != null)
            {
                // Agency and account are compared only on the part before the first '-', so
                // "1234-5" matches "1234". When no account matches, the result is null and the
                // forecast is built with no supplier account.
                contaPadraoDoParceiro = contasDoParceiro
                    .FirstOrDefault(p => 
                        p.CodigoDoParceiro == parceiroCodigo && 
                        p.CodigoDoBanco == (parcelaComConta.BancoPagamento ?? "") && 
                        p.NumeroDaAgencia?.Split('-')[0] == parcelaComConta.AgenciaPagamento?.Split('-')[0] &&
                        p.NumeroDaConta?.Split('-')[0] == parcelaComConta.ContaPagamento?.Split('-')[0]);
            }
        }

        #endregion
    }
}
