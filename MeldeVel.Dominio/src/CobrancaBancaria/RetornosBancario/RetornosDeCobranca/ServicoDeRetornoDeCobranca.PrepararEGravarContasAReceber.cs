/*
 * Settles one bank-return occurrence by building and posting a receivable for each branch (filial)
 * that the boleto's parcels belong to. It first stamps each parcel with its branch, taken from the
 * SAP documents or journal lines passed in. It then spreads the discount and abatement over the
 * parcels in proportion to their values, and splits the paid amount and the bank fee over the
 * branches by each branch's share of the parcel total. Rounding remainders are pushed onto one
 * parcel or one branch so the sums match. Each receivable is posted in turn; the boleto and the
 * occurrence take its number, and its journal entry may then get cost centers. The parcels, boleto
 * and occurrence passed in are changed in place.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Returns the number of the last receivable posted, or 0 when nothing was posted. A budget
        /// block on an early branch also returns the number posted so far. contaContabilDeBaixa and
        /// valorPago are reassigned inside the method, so later steps see the new values.
        /// </summary>
        private int PrepararEGravarContasAReceber(EmpresaLocal empresaLocalDoBoleto, string contaContabilDeBaixa, RetornoCobranca retornoCobranca, RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boletoDeCobranca, String historicoParaLancamento, String codigoDoProjeto, decimal valorPago, List<BoletoDeCobrancaParcela> parcelasDoBoleto, ContratoBancario contratoBancario, int filialId, List<DocumentoDoSap> documentosDoSap, List<LancamentoContabilLinha> documentosLcmLinha)
        {
            int numeroDoContasReceberGerado = 0;
            ConfiguracaoGeral configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            // The boleto's financial discount is always added to the discount reported by the
            // bank.
            decimal descontoTotal = ocorrencia.Desconto + boletoDeCobranca.DescontoFinanceiro;
            // Equal values count once. Example: bank 5 and boleto 5 give 5, while bank 3 and
            // boleto 5 give 8.
            decimal abatimentoTotal = ((ocorrencia.ValorAbatimento == boletoDeCobranca.ValorDeAbatimento)) ? boletoDeCobranca.ValorDeAbatimento: ocorrencia.ValorAbatimento + boletoDeCobranca.ValorDeAbatimento;
            // When abatement equals discount it is dropped, so the same amount is not deducted
            // twice. Both being zero also lands here, which is harmless.
            if (descontoTotal == abatimentoTotal) abatimentoTotal = 0;

            // One group per distinct (DocumentoId, TipoDocumento) pair, so each source document is
            // looked up once.
            var documentoDaParcelaAgrupados = parcelasDoBoleto.GroupBy(x => new { x.DocumentoId, x.TipoDocumento}).ToList();

            // Outgoing invoices and outgoing service invoices take their branch from the SAP
            // document. Every other type takes it from the matching journal line.
            var tipoProcessaExplosao = new List<int> { (int)TipoDeDocumentoDeBoletoEnum.NotaFiscalSaida, (int)TipoDeDocumentoDeBoletoEnum.NotaFiscalSaidaServico};
            Parceiro parceiroCliente = null;
            // For these two document types the partner is looked up as a supplier. The lookup is
            // later used to post the receivable with the supplier object type.
            var decontosTiposDocumento = new List<int> { (int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, (int)TipoDeDocumentoDeBoletoEnum.OutraCRCliente };
            if (decontosTiposDocumento.Contains(boletoDeCobranca.TipoDeDocumento))
            {
                parceiroCliente = _todosOsParceiros.ObterPor(boletoDeCobranca.ParceiroCodigo, TipoDeParceiro.Fornecedor);
            }

            // Alimentando a FilialID 
            foreach (var grupoDeNota in documentoDaParcelaAgrupados)
            {
                // Parcels of this group; FilialId is written on these objects, and the per-branch
                // split below relies on it.
                var documentosDaParcela = parcelasDoBoleto.Where(p => p.TipoDocumento == grupoDeNota.Key.TipoDocumento && p.DocumentoId == grupoDeNota.Key.DocumentoId).ToList();
                if (tipoProcessaExplosao.Contains(grupoDeNota.Key.TipoDocumento))
                {
                    // Any parcel whose document has no match in documentosDoSap falls back to the
                    // filialId argument.
                    var notaFiscalGerada = documentosDoSap.FirstOrDefault(x => x.DocumentoId == grupoDeNota.Key.DocumentoId && x.DocumentoTipo == grupoDeNota.Key.TipoDocumento);
                    foreach (var documentoDaParcela in documentosDaParcela)
                    {
                        documentoDaParcela.FilialId = notaFiscalGerada?.FilialId ?? filialId;
                    }
                }
                else
                {
                    foreach (var documentoDaParcela in documentosDaParcela)
                    {
                        // Matching also requires the journal line id to equal the parcel number;
                        // with no match the filialId argument is used.
                        documentoDaParcela.FilialId = documentosLcmLinha
                            .FirstOrDefault(l => l.DocumentoId == documentoDaParcela.DocumentoId && l.TipoDocumento == documentoDaParcela.TipoDocumento &&
                                                 l.LinhaId == documentoDaParcela.Parcela)?.FilialId ?? filialId;
                    }
                }
            }

            // Codigo das filiais dentro das parcelas
            var parcelasGroupPorEmpresa = parcelasDoBoleto.GroupBy(g => g.FilialId).Select(x => x.Key).ToList();

            var contaReceberDescontos = new Dictionary<int, decimal>();
            // A parcel with ValorDaParcela zero counts with its document value. This total is the
            // denominator for every proportion below.
            var totalDasParcelas = parcelasDoBoleto.Sum(x => x.ValorDaParcela == 0 ? x.ValorDoDocumento : x.ValorDaParcela);
            var contaReceberAbatmentos = new Dictionary<int, decimal>();
            if (descontoTotal > 0)
            {
                // Share of the discount per unit of parcel value. Example: a discount of 10 over
                // parcels totalling 100 gives 0.1.
                decimal percentualParaDesconto = descontoTotal / totalDasParcelas;

                BoletoDeCobrancaParcela[] parcelas = parcelasDoBoleto.ToArray();
                // With a single parcel the dictionary stays empty, and each line later receives
                // the whole rounded discount.
                if (parcelas.ToList().Count > 1 && descontoTotal > 0)
                {
                    // Parcels are added largest first, so the entry enumerated first by
                    // FirstOrDefault below is the largest parcel. Add throws if two parcels share
                    // an Id.
                    foreach (var parcela in parcelas.OrderByDescending(x => x.ValorDaParcela))
                    {
                        // This uses ValorDaParcela only, so a parcel counted above through its
                        // document value gets no share here.
                        var descontoMoedaDoSap = Math.Round((parcela.ValorDaParcela * percentualParaDesconto),6);
                        // Shares below one cent are zeroed; their amount comes back through the
                        // adjustment below.
                        if (descontoMoedaDoSap < 0.01M)
                        {
                            descontoMoedaDoSap = 0.00M;
                        }

                        contaReceberDescontos.Add(parcela.Id, descontoMoedaDoSap);

                    }
                    // Example: a discount of 1 over three parcels of 1 gives 0.333333 each, a sum
                    // of 0.999999 and an adjustment of -0.000001. The first entry then becomes
                    // 0.333334 and the sum matches exactly.
                    decimal ajusteDescontoSap = contaReceberDescontos.Sum(x => x.Value) - Math.Round(descontoTotal,6);
                    var descontoMaior = contaReceberDescontos.FirstOrDefault();
                    contaReceberDescontos[descontoMaior.Key] = descontoMaior.Value - ajusteDescontoSap;
                }
            }

            if (abatimentoTotal > 0)
            {
                // Same proportional split as the discount above, applied to the abatement total
                // and kept in its own dictionary.
                decimal percentualParaAbatimento = abatimentoTotal / totalDasParcelas;

                BoletoDeCobrancaParcela[] parcelas = parcelasDoBoleto.ToArray();
                if (parcelas.ToList().Count > 1 && abatimentoTotal > 0)
                {
                    foreach (var parcela in parcelas.OrderByDescending(x => x.ValorDaParcela))
                    {
                        var abatimentoMoedaDoSap = Math.Round((parcela.ValorDaParcela * percentualParaAbatimento),6);
                        if (abatimentoMoedaDoSap < 0.01M)
                        {
                            abatimentoMoedaDoSap = 0.00M;
                        }

                        contaReceberAbatmentos.Add(parcela.Id, abatimentoMoedaDoSap);

                    }
                    decimal ajusteAbatimentoSap = contaReceberAbatmentos.Sum(x => x.Value) - Math.Round(abatimentoTotal,6);
                    var abatimentoMaior = contaReceberAbatmentos.FirstOrDefault();
                    contaReceberAbatmentos[abatimentoMaior.Key] = abatimentoMaior.Value - ajusteAbatimentoSap;
                }
            }

            var moedaLocal = _detalhesDaEmpresa.Obter(empresaLocalDoBoleto.BancoDeDados).MoedaCorrente;
            // A foreign-currency boleto has its paid values divided by the boleto rate further
            // down.
            var ehUmaMoedaEstrangeira = boletoDeCobranca.MoedaDoBoleto != moedaLocal;
            // One receivable per branch code, keyed by that code; the keys come from distinct
            // group keys, so Add cannot collide.
            var contasADebitar = new Dictionary<int, ContaReceber>();
            foreach (int codigoDaFilial in parcelasGroupPorEmpresa)
            {
                var parcelasPorEmpresa = parcelasDoBoleto.Where(p => p.FilialId == codigoDaFilial).ToList();
                decimal totalDasParcelasDaFilial = parcelasPorEmpresa.Sum(x => x.ValorDaParcela == 0 ? x.ValorDoDocumento : x.ValorDaParcela);
                // Branch weight. Example: branches of 40 and 60 out of 100 give 0.4 and 0.6.
                var rateioDoValorDaFilial = totalDasParcelasDaFilial / totalDasParcelas;

                decimal tarifaDaFilial = 0;
                if (contratoBancario.SomarTarifaBancariaValorDoCredito)
                {
                    tarifaDaFilial = ocorrencia.TaxaBancaria;
                }
                else
                {
                    tarifaDaFilial = 0.00m;
                }

                decimal descontoDaFilial = 0;
                if (tarifaDaFilial > 0)
                {
                    // The branch share of the bank fee, despite the variable name. Example: a fee
                    // of 3 at weight 0.4 gives 1.2.
                    descontoDaFilial = Math.Round((rateioDoValorDaFilial * tarifaDaFilial),6);
                }

                var contaReceberADebitar = new ContaReceber
                {
                    ParceiroCodigo = ocorrencia.ParceiroCodigo,
                    ParceiroNome = ocorrencia.ParceiroNome ?? string.Empty,
                    TipoObjeto = ContaReceberTipoEnum.ContaReceberCliente
                };

                // The supplier object type applies only when the earlier lookup found a partner
                // that is a supplier.
                if (decontosTiposDocumento.Contains(boletoDeCobranca.TipoDeDocumento) && parceiroCliente != null)
                {
                    if (parceiroCliente.TipoDeParceiro == TipoDeParceiro.Fornecedor)
                    {
                        contaReceberADebitar.TipoObjeto = ContaReceberTipoEnum.ContaReceberFornecedor;
                    }
                }

                // When the bank sent no partner name, the partner record supplies both the code
                // and the legal name.
                if (string.IsNullOrEmpty(ocorrencia.ParceiroNome))
                {
                    var parceiro = _todosOsParceiros.ObterPor(ocorrencia.ParceiroCodigo);
                    contaReceberADebitar.ParceiroCodigo = parceiro.Codigo;
                    contaReceberADebitar.ParceiroNome = parceiro.RazaoSocial;
                }

                // Only with inter-branch credit apportionment, and neither return-account option
                // set, does each branch pick its own settlement account. That choice follows the
                // company of the branch's first parcel.
                if (contratoBancario.UtilizarRateioCreditoEntreFilial && !contratoBancario.BaixarCrNaContaDoRetorno && !contratoBancario.ContabilizarPelaContaBancariaDoRetorno)
                {
                    var primeiraParcelaDaFilial = parcelasPorEmpresa.FirstOrDefault();
                    // A parcel from the contract's own company uses the contract account. Another
                    // company uses its entry in contract.Empresas, falling back to the contract
                    // account when there is no entry.
                    contaContabilDeBaixa = primeiraParcelaDaFilial.EmpresaId != contratoBancario.EmpresaId ? (contratoBancario.Empresas?.FirstOrDefault(e => e.EmpresaCodigo == primeiraParcelaDaFilial.EmpresaId)?.ContaContabilParaBaixa ?? contratoBancario.ContaContabilBaixa) : contratoBancario.ContaContabilBaixa;
                }

                contaReceberADebitar.ContaContabil = contaContabilDeBaixa;
                // Journal-entry boletos base the total on the document value, other types on the
                // paid value. Both are weighted by the branch and have the fee share added.
                contaReceberADebitar.ValorTotal = boletoDeCobranca.TipoDeDocumento == _tipoDeObjetoLcm ? Math.Round((boletoDeCobranca.ValorDocumento * rateioDoValorDaFilial), 2) + descontoDaFilial :
                    Math.Round((valorPago * rateioDoValorDaFilial), 2) + descontoDaFilial;

                // Example: paid 100, weight 0.4 and fee share 1.2 give 41.2. This amount is
                // converted to the boleto currency later.
                contaReceberADebitar.ValorPago = Math.Round((valorPago * rateioDoValorDaFilial), 2) + descontoDaFilial;

                contaReceberADebitar.DataVencimento =
                    ObterDataDeVencimentoContasReceber(ocorrencia, contratoBancario, boletoDeCobranca);
                contaReceberADebitar.DataDocumento =
                    ObterDataDoDocumentoContasReceber(ocorrencia, contratoBancario);
                contaReceberADebitar.DataLancamento =
                    ObterDataDeLancamentoContasReceber(ocorrencia, contratoBancario);

                // The journal remark is cut to the length the connected SAP version allows.
                int tamanhoMaximoPermitido = _ehSap10OuSuperior ? TamanhoHistoricoSap10 : TamanhoHistoricoSap93;
                contaReceberADebitar.ObservacaoDiario = historicoParaLancamento?.MaxLength(tamanhoMaximoPermitido);
                // Branch code 0 leaves FilialCodigo unset.
                if (codigoDaFilial != 0) contaReceberADebitar.FilialCodigo = codigoDaFilial;

                if (!string.IsNullOrEmpty(codigoDoProjeto))
                {
                    contaReceberADebitar.AtualizarProjetoLancamento = true;
                    contaReceberADebitar.Projeto = codigoDoProjeto;
                }
                
                // Credit and advance occurrences post the receivable without invoice lines or cost
                // center.
                if (!ocorrencia.GeraCreditoParaCliente && !ocorrencia.GeraAdiantamentoParaCliente)
                {
                    PreecheerCentroDeCustoDaNota(contaReceberADebitar, retornoCobranca);

                    foreach (BoletoDeCobrancaParcela boletoDeCobrancaParcela in parcelasPorEmpresa)
                    {
                        // Duplicata parcels produce no line.
                        if (boletoDeCobrancaParcela.TipoDocumento == (int) TipoDeDocumentoDeBoletoEnum.Duplicata) continue;
                        var contaReceberLinha = new ContaReceberNota
                        {
                            DocumentoId = boletoDeCobrancaParcela.DocumentoId,
                            TipoDocumento = boletoDeCobrancaParcela.TipoDocumento
                        };

                        // Discount and abatement are attached only to lines that are not journal
                        // entries.
                        if (boletoDeCobrancaParcela.TipoDocumento != _tipoDeObjetoLcm)
                        {
                            contaReceberLinha.ParcelaId = boletoDeCobrancaParcela.Parcela;

                            // The per-parcel share is used when one was computed; otherwise the
                            // line gets the whole discount.
                            if(!contratoBancario.NaoContabilizarDescontoNoRetorno)
                                contaReceberLinha.ValorDesconto = contaReceberDescontos.Count > 0 ? contaReceberDescontos[boletoDeCobrancaParcela.Id] : Math.Round(descontoTotal, 6);

                            if (!contratoBancario.NaoContabilizarAbatimentoNoRetorno)
                            {
                                var valorAbatimento = contaReceberAbatmentos.Count > 0 ? contaReceberAbatmentos[boletoDeCobrancaParcela.Id] : Math.Round(abatimentoTotal, 6);
                                // The abatement is added into ValorDesconto, so the line carries a
                                // single deduction figure.
                                contaReceberLinha.ValorDesconto += valorAbatimento;
                            }
                        }
                        else
                        {
                            contaReceberLinha.ParcelaId = boletoDeCobrancaParcela.Parcela;
                        }


                        // Grouped journal-entry boletos settle each line at exactly its parcel
                        // value.
                        if (boletoDeCobranca.ParcelasAgrupadas && boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                        {
                            contaReceberLinha.ValorPago = boletoDeCobrancaParcela.ValorDaParcela;
                            contaReceberLinha.ValorTotal = boletoDeCobrancaParcela.ValorDaParcela;
                            contaReceberADebitar.Notas.Add(contaReceberLinha);
                        }
                        else
                        {
                            // Journal-entry lines are weighted from their parcel value, other
                            // types from the paid value plus the financial discount. Both then add
                            // the retained tax and the fee share.
                            var valorDaParcelaMenosDesconto = (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                                ?Math.Round((boletoDeCobrancaParcela.ValorDaParcela*rateioDoValorDaFilial),2)+boletoDeCobrancaParcela.ValorImpostoRetidoPagamento+descontoDaFilial
                                : Math.Round(((valorPago +boletoDeCobranca.DescontoFinanceiro)* rateioDoValorDaFilial),2) + boletoDeCobrancaParcela.ValorImpostoRetidoPagamento + descontoDaFilial;
                            contaReceberLinha.ValorTotal = valorDaParcelaMenosDesconto;

                            contaReceberLinha.ValorPago = Math.Round((valorPago *rateioDoValorDaFilial),2)+descontoDaFilial;
                            // Example: parcel 30, financial discount 0 and fee share 1.2 set the
                            // ceiling at 31.2. A computed 41.2 is cut to 30, which drops the fee
                            // share.
                            if (contaReceberLinha.ValorPago > boletoDeCobrancaParcela.ValorDaParcela+boletoDeCobranca.DescontoFinanceiro+descontoDaFilial)
                            {
                                contaReceberLinha.ValorPago =
                                    boletoDeCobrancaParcela.ValorDaParcela + boletoDeCobranca.DescontoFinanceiro;
                            }

                            // Alternative renegotiation settles the line at its full parcel value.
                            if (configuracaoGeral.ProcessoAlternativoContabilizacaoRenegociacao && boletoDeCobranca.BoletoRenegociacaoAlternativa)
                            {
                                // This test uses the paid value before it is overwritten below.
                                // The discount is cleared only when that value did not exceed the
                                // parcel plus the financial discount.
                                if (contaReceberLinha.ValorPago <=
                                    boletoDeCobrancaParcela.ValorDaParcela + boletoDeCobranca.DescontoFinanceiro &&
                                    contaReceberLinha.ValorDesconto > 0)
                                {
                                    contaReceberLinha.ValorDesconto = 0;
                                }

                                // Total and paid become the same value, the parcel plus retained
                                // tax.
                                contaReceberLinha.ValorTotal = contaReceberLinha.ValorPago = boletoDeCobrancaParcela.ValorDaParcela + boletoDeCobrancaParcela.ValorImpostoRetidoPagamento;

                                // Journal-entry lines lose their installment id under this
                                // process.
                                if (boletoDeCobrancaParcela.TipoDocumento == _tipoDeObjetoLcm)
                                    contaReceberLinha.ParcelaId = 0;
                            }

                            contaReceberADebitar.Notas.Add(contaReceberLinha);
                        }
                    }
                }

                // The first literal is not interpolated, so {0} and {1} stay in the text as
                // placeholders. Only the second part is filled with boleto data.
                var mensagemDeExcessao =
                    "Erro [{0}:{1}]\n" +
                    $"Processo: Liquidação de Parcela {boletoDeCobranca.ParcelaId} do documento {boletoDeCobranca.DocumentoId} , serial : {boletoDeCobranca.SerialDaNf} , boleto : {boletoDeCobranca.NossoNumero} ";

                // Grouped boletos name only the Nosso Número, since no single parcel or document
                // applies.
                if (boletoDeCobranca.ParcelasAgrupadas)
                {
                    mensagemDeExcessao =
                    "Erro [{0}:{1}]\n" +
                    "Processo: Liquidação de Parcela de Boleto Agrupado: Nosso Número [" +boletoDeCobranca.NossoNumero+"]";
                }

                contaReceberADebitar.MensagemExcessao = mensagemDeExcessao;
                contaReceberADebitar.Moeda =
                    boletoDeCobranca.MoedaDoBoleto; // A moeda do contas a receber no retorno é a do BoletoDeCobranca.MoedaDoBoleto.

                contaReceberADebitar.TaxaMoeda = boletoDeCobranca.TaxaMoeda;
                // Only ValorPago is converted; ValorTotal and the line values stay as computed.
                // Example: 41.2 at rate 5 becomes 8.24.
                if (ehUmaMoedaEstrangeira && contaReceberADebitar.TaxaMoeda > 0)
                    contaReceberADebitar.ValorPago = decimal.Round(contaReceberADebitar.ValorPago / contaReceberADebitar.TaxaMoeda,2);

                contasADebitar.Add(codigoDaFilial, contaReceberADebitar);
            }

            var ehMoedaEstrangeiraACobranca =
                ehUmaMoedaEstrangeira && boletoDeCobranca.TaxaMoeda > 0;

            // Arredondando o valor da Tarifa Bancária para atender ao valor na  moeda da Cobrança.
            var tarifaBancariaDaFilial = decimal.Zero;
            if (contratoBancario.SomarTarifaBancariaValorDoCredito)
            {
                // The fee is converted with the same rate and rounding as the branch paid values,
                // so both sides of the balance use one currency.
                tarifaBancariaDaFilial = !ehMoedaEstrangeiraACobranca ? ocorrencia.TaxaBancaria : decimal.Round(ocorrencia.TaxaBancaria / boletoDeCobranca.TaxaMoeda, 2);
            }

            decimal somaDoTotalDasContasAReceberDasFiliais = contasADebitar.Sum(x => x.Value.ValorPago);

            // valorPago is converted only now; the per-branch values above were weighted from the
            // unconverted amount.
            valorPago = !ehMoedaEstrangeiraACobranca ? valorPago : decimal.Round(valorPago / boletoDeCobranca.TaxaMoeda, 2);
            // Example: paid 100, no fee and three branches of one third each give 33.33 three
            // times. That sums to 99.99 and leaves 0.01.
            decimal saldoPorDiferença = valorPago +tarifaBancariaDaFilial- somaDoTotalDasContasAReceberDasFiliais;
            if (Math.Abs(saldoPorDiferença) > 0)
            {
                // The remainder, positive or negative, goes to the receivable with the largest
                // paid value only; the break stops after the first.
                foreach (var item in contasADebitar.OrderByDescending(x => x.Value.ValorPago))
                {
                    item.Value.ValorPago += saldoPorDiferença;
                    break;
                }
            }


            foreach (var contaReceberDaFilial in contasADebitar)
            {
                var contaReceberADebitar = contaReceberDaFilial.Value;
                try
               {
                   // Branches are posted one by one. A throw in an earlier branch leaves the later
                   // ones unposted unless the catch below absorbs it.
                   _todosOsContasAReceberDoSap.Incluir(contaReceberADebitar, empresaLocalDoBoleto);
                   // The message is checked after posting, so this reads whatever the message
                   // holds at that point.
                   if (!string.IsNullOrEmpty(contaReceberADebitar.MensagemExcessao) && _todosOsContasAReceberDoSap.ValidaMensagemOrcamento(contaReceberADebitar.MensagemExcessao))
                   {
                       // Rebaixar ocorrência para "Com divergência" quando houver orçamento bloqueado para o projeto.
                       ocorrencia.StatusEnum = StatusDeBoletoEnum.BoletoComDivergencia;
                       ocorrencia.Divergencia = contaReceberADebitar.MensagemExcessao.Replace("\n", " ");
                       ocorrencia.LogDoProcessamento =
                           contaReceberADebitar.MensagemExcessao.Replace("\n", " ");
                       return numeroDoContasReceberGerado;
                   }

                   // DocNumero is read after Incluir. With several branches, the boleto and the
                   // occurrence end up holding the last branch's number.
                   numeroDoContasReceberGerado = contaReceberADebitar.DocNumero;

                   boletoDeCobranca.CodigoDoContasReceber = numeroDoContasReceberGerado;
                   boletoDeCobranca.DataDoPagamento = contaReceberADebitar.DataLancamento;
                   ocorrencia.CodigoContaReceber = numeroDoContasReceberGerado;
                   ocorrencia.Processado = true;


                   // Cost centers are written only if at least one account type is enabled on the
                   // contract.
                   var atualizaOsLancamentos = ((contratoBancario.AtualizaLancamentoContabilDoTipoDespesa ||
                                                contratoBancario.AtualizaLancamentoContabilDoTipoReceira ||
                                                contratoBancario.AtualizaLancamentoContabilDoTipoOutros));


                   if (retornoCobranca.HabilitaCentroCusto && contratoBancario.HabilitaCentroDeCustoNoLocamentoContabil && atualizaOsLancamentos)
                   {
                       // The journal entry is reached through the posted receivable's TransacaoId,
                       // fetched again by its number.
                       var contaReceberPorDocEntry = _todosOsContasAReceberDoSap.ObterPor(numeroDoContasReceberGerado, empresaLocalDoBoleto);
                       LancamentoContabil lancamentoContabil = _todosOsLancamentoContabilDoSap.ObterPor(contaReceberPorDocEntry.TransacaoId, comLinhas: true, empresaLocalDoBoleto);
                       // Distinct accounts of the entry, so each account record is fetched once.
                       List<string> contaContabilDasLinhasDoLCM = lancamentoContabil.Linhas.GroupBy(x => x.ContaContabil).Select(x => x.Key).ToList();
                       List<ContaContabilDoSap> contasContabeis =

                               _todasAsContaContabilDoSap.ObterPor(contaContabilDasLinhasDoLCM, empresaLocalDoBoleto.BancoDeDados);
                       // The copy is edited while the original is kept, and both are passed to
                       // Atualizar.
                       var lancamentoContabilComCentroDeCusto = lancamentoContabil.Copy2();

                       int precisaAtualizar = 0;


                       // Lines whose account is not found are left as they are. Account codes are
                       // compared trimmed.
                       lancamentoContabilComCentroDeCusto.Linhas.ForEach(linha =>
                       {
                           var contaContabil = contasContabeis.FirstOrDefault(x =>
                               x.Codigo.Trim() == linha.ContaContabil.Trim());
                           if (contaContabil == null) return;

                           // Each enabled contract flag pairs with one account type code: despesa
                           // with E, receita with I, outros with N.
                           if ((contratoBancario.AtualizaLancamentoContabilDoTipoDespesa &&
                                contaContabil.Tipo == "E")
                               || (contratoBancario.AtualizaLancamentoContabilDoTipoReceira &&
                                   contaContabil.Tipo == "I")
                               || (contratoBancario.AtualizaLancamentoContabilDoTipoOutros &&
                                      contaContabil.Tipo == "N"))
                           {
                               // The counter is passed by ref so this helper can signal that a
                               // line changed.
                               PreencherCentroDeCustoLancamentoLinha(retornoCobranca, linha, ref precisaAtualizar);
                           }
                       });

                       try
                       {
                           // No request is made when no line changed.
                           if (precisaAtualizar > 0)
                               _todosOsLancamentoContabilDoSap.Atualizar(lancamentoContabilComCentroDeCusto,
                                   lancamentoContabil, empresaLocalDoBoleto);
                           
                       }
                       catch (Exception e)
                       {
                           // The original exception survives only as its message, now alongside
                           // the transaction id and the Nosso Número.
                           throw new Exception(
                               $"Erro: [{e.Message}] ao atualizar o Centro de Custos no LCM [{lancamentoContabil.TransacaoId}] para o Nosso Número [{boletoDeCobranca.NossoNumero}]");
                       }
                   }
                }
                catch
                {
                    // Every error, including the cost-center one above, is rethrown unless the
                    // receivable has error code -10 and the contract is set to
                    // NaoGerarCreditoParaOCliente.
                    if (contaReceberADebitar.CodigoDoErro != -10)
                    {
                        throw;
                    }
                    else if (contaReceberADebitar.CodigoDoErro == -10 && (contratoBancario.ComportamentoDaParcelaFechadaEnum !=
                                                                     ComportamentoDaParcelaFechadaEnum.NaoGerarCreditoParaOCliente))
                    {
                        throw;
                    }

                    // In that one case the occurrence is marked divergent and the loop goes on to
                    // the next branch, with no number recorded for this one.
                    ocorrencia.StatusEnum = StatusDeBoletoEnum.BoletoComDivergencia;
                    ocorrencia.Divergencia = $"Parcela baixada ou cancelada!";
                    ocorrencia.LogDoProcessamento =
                        contaReceberADebitar.MensagemExcessao.Replace("\n", " ");
                }
            }


            // Reached after all branches; the value is 0 when every branch ended in the absorbed
            // error.
            return numeroDoContasReceberGerado;

        }
    }
}
