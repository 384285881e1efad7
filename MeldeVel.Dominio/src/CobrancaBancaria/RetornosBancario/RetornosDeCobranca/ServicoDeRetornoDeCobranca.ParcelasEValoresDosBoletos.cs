/*
 * Prepares a bank collection return for processing: it finds the slips named by the return's
 * occurrences, attaches grouped installments, decides whether the document or installment behind
 * each slip is already closed, and derives paid, credited and notary amounts with bank- and
 * layout-specific rules. The slips are looked up in batches through the slip service, and
 * installments come from the installment repository, either passed in or loaded lazily. Closure
 * questions go to the document, installment or journal-line repositories depending on the slip's
 * document type. Each occurrence is matched to a bank return configuration by code and modality,
 * and an optional reason can then override that configuration.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        #region Metodos privados

        /// <summary>
        /// Gives every grouped slip the installments whose BoletoId equals its Codigo, and leaves
        /// non-grouped slips untouched. A grouped slip with no match gets an empty list, which
        /// CarregarParcelasSeNecessario later treats as "not loaded" and fills from the repository.
        /// </summary>
        private void PreencherParcelasDosBoletos(
           List<BoletoDeCobranca> boletosDasOcorrencias,
           List<BoletoDeCobrancaParcela> parcelasDosBoletosAgrupados)
        {
            boletosDasOcorrencias
                .Where(b => b.ParcelasAgrupadas)
                .ToList()
                .ForEach(b => b.Parcelas = parcelasDosBoletosAgrupados.Where(p => p.BoletoId == b.Codigo).ToList());
        }

        /// <summary>
        /// Identifies slips by control number or by NossoNumero, as the contract chooses, and
        /// queries in batches. Results are merged without duplicate Codigo values. The same filter
        /// object is reused, and only the list for the active mode changes between batches.
        /// </summary>
        private List<BoletoDeCobranca> ObterBoletosDoRetorno(RetornoCobranca retornoCobranca, ContratoBancario contratoBancario, Action<int, int, string> barraDeProgresso)
        {
            // Batch size for control numbers; the NossoNumero branch lowers it to 2000.
            var lote = 5000;

            var filtroDoBoleto = new FiltroBoletoCobranca();
            var boletos = new List<BoletoDeCobranca>();
            filtroDoBoleto.StatusIds = _statusDoBoletoSemCancelado;
            filtroDoBoleto.ContratoId = contratoBancario.Codigo;
            switch (contratoBancario.BoletoIdentificadoPorEnum)
            {
                case BoletoIdentificadoPorEnum.NumeroControle:
                    var numerosDeControles = retornoCobranca.Ocorrencias.Select(o => o.NumeroControle).ToList();
                    var loteAtualDosControles = 0;
                    // Example: 12,000 occurrences give batches of 5000, 5000 and 2000, with
                    // progress reported as 5000/12000, 10000/12000 and 12000/12000. Repeated
                    // numbers are not removed before batching.
                    while (loteAtualDosControles < numerosDeControles.Count)
                    {
                        var numerosDeControlesDoLote = numerosDeControles.Skip(loteAtualDosControles).Take(lote).ToList();
                        // The index advances by the real batch size, so a short final batch ends
                        // the loop.
                        loteAtualDosControles += numerosDeControlesDoLote.Count;

                        filtroDoBoleto.NumerosDeControles = numerosDeControlesDoLote;
                        var boletosEncontrados = _servicoDeBoletoDeCobranca.ObterPor(filtroDoBoleto);

                        // A slip already found in an earlier batch is skipped. This check scans
                        // the whole accumulated list for each result.
                        var boletosNaoProcessados = boletosEncontrados.Where(x => !boletos.Exists(p => p.Codigo == x.Codigo));
                        boletos.AddRange(boletosNaoProcessados);

                        var mensagem = string.Format("Buscando boletos das ocorrencias {0} de {1}", loteAtualDosControles, numerosDeControles.Count);
                        // The progress callback is optional and is invoked once per batch.
                        barraDeProgresso?.Invoke(loteAtualDosControles, numerosDeControles.Count, mensagem);
                    }
                    break;
                case BoletoIdentificadoPorEnum.NossoNumro:
                    var nossosNumeros = retornoCobranca.Ocorrencias.Select(o => o.NossoNumero).ToList();
                    var loteAtualDosNossosNumeros = 0;
                    // Example: 4500 NossoNumero values are queried as 2000, 2000 and 500.
                    lote = 2000;
                    while (loteAtualDosNossosNumeros < nossosNumeros.Count)
                    {
                        var nossosNumerosDoLote = nossosNumeros.Skip(loteAtualDosNossosNumeros).Take(lote).ToList();
                        loteAtualDosNossosNumeros += nossosNumerosDoLote.Count;

                        filtroDoBoleto.NossosNumeros = nossosNumerosDoLote;
                        var boletosEncontrados = _servicoDeBoletoDeCobranca.ObterPor(filtroDoBoleto);

                        var boletosNaoProcessados = boletosEncontrados.Where(x => !boletos.Exists(p => p.Codigo == x.Codigo));
                        boletos.AddRange(boletosNaoProcessados);

                        var mensagem = string.Format("Buscando boletos das ocorrencias {0} de {1}", loteAtualDosNossosNumeros, nossosNumeros.Count);
                        barraDeProgresso?.Invoke(loteAtualDosNossosNumeros, nossosNumeros.Count, mensagem);
                    }
                    break;
                // Any identification type other than the two above stops the whole return.
                default: throw new Exception("Não foi encontrado um tipo de identificação do boleto para esse contrato.");
            }

            return boletos;
        }

        /// <summary>
        /// Only the GerarCreditoParaOCliente behavior flags closed installments for credit; other
        /// behaviors leave the occurrences as they are.
        /// </summary>
        private void CriarCreditoParaParcelaFechadaSeNecessario(ContratoBancario contratoBancario, List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            if (contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.GerarCreditoParaOCliente)
                CriarCreditoParaParcelaFechada(ocorrencias, true);
        }

        /// <summary>
        /// Acts only on occurrences marked ParcelaFechada. With true it flags them to generate
        /// customer credit; with false it sets their status to BaixaPorFechamentoDoPeriodo instead.
        /// </summary>
        public void CriarCreditoParaParcelaFechada(List<RetornoCobrancaOcorrencia> ocorrencias, bool gerarCredito)
        {
            if (gerarCredito)
            {
                foreach (var ocorrencia in ocorrencias.Where(c => c.ParcelaFechada))
                {
                    ocorrencia.GeraCreditoParaCliente = true;
                }
            }
            else
            {
                foreach (var ocrrencia in ocorrencias.Where(c => c.ParcelaFechada))
                {
                    ocrrencia.StatusEnum = StatusDeBoletoEnum.BaixaPorFechamentoDoPeriodo;
                }
            }
        }

        /// <summary>
        /// The comparison runs only when the contract asks for it or the slip groups installments;
        /// otherwise the divergence flag keeps its current value.
        /// </summary>
        private void VerificaSeOValorDoBoletoEhDiferenteDoValorDoRetorno(ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boleto)
        {
            if (contratoBancario.ValidarDiferencaValorRetornoBoleto || boleto.ParcelasAgrupadas)
            {
                ocorrencia.ValorBoletoDivergenteRetorno = ObterValorDoBoletoDiferenteDoRetorno(boleto, ocorrencia, contratoBancario);
            }
        }

        /// <summary>
        /// Example: credit 100, discount 5, fine 2, interest 1. For Caixa or Banco do Brasil on a
        /// 240 layout the document value is compared with 100 + 5 - 3 = 102; for any other case it
        /// is compared with 100 - 3 = 97.
        /// </summary>
        private bool ObterValorDoBoletoDiferenteDoRetorno(BoletoDeCobranca boletoDeCobranca, RetornoCobrancaOcorrencia ocorrencia, ContratoBancario contrato)
        {
            if ((_servicoDeContratoBancario.EhCaixa(contrato.BancoNumero) || _servicoDeContratoBancario.EhBancoDoBrasil(contrato.BancoNumero)) &&
                EhLayout240(contrato.LayoutDeRetorno))
            {
                return boletoDeCobranca.ValorDocumento != ObterValorDoCredito(ocorrencia, contrato) + ocorrencia.Desconto - (ocorrencia.Multa + ocorrencia.Juros);
            }
            return boletoDeCobranca.ValorDocumento != ObterValorDoCredito(ocorrencia, contrato) - (ocorrencia.Multa + ocorrencia.Juros);
        }

        /// <summary>
        /// Takes the larger of credit (plus tariff, when the contract adds it) and paid value.
        /// Example: credit 95, tariff 2, paid 100 gives 97 &lt; 100, so 100; Bradesco on 240
        /// returns 100 plus the discount instead.
        /// </summary>
        private decimal ObterValorDoCredito(RetornoCobrancaOcorrencia occurence, ContratoBancario contract)
        {
            decimal tariffValue = contract.SomarTarifaBancariaValorDoCredito ? occurence.TaxaBancaria : decimal.Zero;

            if (_servicoDeContratoBancario.EhBradesco(contract.BancoNumero) && EhLayout240(contract.LayoutDeRetorno))
            {
                return occurence.ValorCredito + tariffValue >= occurence.ValorPago ?
                    occurence.ValorCredito + tariffValue :
                    occurence.ValorPago + occurence.Desconto;
            }

            return occurence.ValorCredito + tariffValue >= occurence.ValorPago ?
                occurence.ValorCredito + tariffValue :
                occurence.ValorPago;

        }

        /// <summary>
        /// Turns a non-paid occurrence into a liquidation when the slip's status calls for one.
        /// Baixa-without-payment occurrences are skipped when the caller asks, and occurrences
        /// already paid are left as they are.
        /// </summary>
        private void VerificaSeEhPagamento(BoletoDeCobranca boleto, RetornoCobrancaOcorrencia ocorrencia, bool naoProcessarOcorrenciaDeBaixaSemPagamento)
        {
            if (ocorrencia.StatusEnum == StatusDeBoletoEnum.BaixaPorSemPagamento && naoProcessarOcorrenciaDeBaixaSemPagamento)
                return;

            if (ocorrencia.Pago)
                return;

            if (boleto.StatusEnum != StatusDeBoletoEnum.EfetuarLiquidacaoDoTitulo)
                throw new Exception("O status do boleto está efetuar a liquidação do título, porém essa linha não tem informações características de uma liquidação, como exemplo o campo pago.\n, Por favor reconfira a configuração do arquivo de retorno.\n" +
                    "Nosso Número: [{0}]\nBoleto [{1}]".Fmt(boleto.NossoNumero, boleto.Codigo));
            ocorrencia.StatusEnum = StatusDeBoletoEnum.BoletoLiquidado;
            // An existing credit date is kept; only a missing one falls back to the occurrence
            // date.
            ocorrencia.DataCredito = ocorrencia.DataCredito ?? (DateTime?)ocorrencia.DataOcorrencia;
            // The paid value becomes the slip's document value, not a value read from the file.
            ocorrencia.ValorPago = boleto.ValorDocumento;
            ocorrencia.Pago = true;
        }

        /// <summary>
        /// For a grouped slip, a closed installment with a non-negative value returns true under
        /// the four listed behaviors and throws under any other. It returns false when no
        /// installment is closed. A single slip checks its own document and installment.
        /// </summary>
        private bool ObterSeAParcelaEstaFechada(BoletoDeCobranca boleto, ContratoBancario contratoBancario)
        {
            // No matching company leaves this null, and it is passed on to the closure checks as
            // is.
            var empresaLocal = _empresasLocal.FirstOrDefault(e => e.Codigo == boleto.EmpresaId);

            if (boleto.ParcelasAgrupadas)
            {
                CarregarParcelasSeNecessario(boleto);
                foreach (var parcela in boleto.Parcelas)
                {
                    // Installments with a negative value never count as closed. The stored
                    // document type is cast to the enum, so unknown codes reach
                    // ValidaTipoDeDocumentoDoBoleto and throw there.
                    var fechado = parcela.ValorDaParcela >= decimal.Zero && (EhDocumentoFechado(empresaLocal, parcela.DocumentoId, (TipoDeDocumentoDeBoletoEnum)parcela.TipoDocumento) ||
                         EhParcelaPagaOuFechada(empresaLocal, parcela.DocumentoId, parcela.Parcela, (TipoDeDocumentoDeBoletoEnum)parcela.TipoDocumento));
                    if (fechado && contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.NaoGerarCreditoParaOCliente)
                        return true;

                    if (fechado && contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.GerarCreditoParaOCliente)
                        return true;

                    if (fechado && contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.GerarAdiantamentoParaOCliente)
                        return true;

                    if (fechado && contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.DeterminarNoRetorno)
                        return true;

                    // Reached only when the installment is closed and the behavior is none of the
                    // four above; processing stops with the installment, value, document serial
                    // and slip in the message.
                    if (fechado && contratoBancario.ComportamentoDaParcelaFechadaEnum != ComportamentoDaParcelaFechadaEnum.DeterminarNoRetorno)
                    {
                        var mensagem = $"A parcela [{parcela.Parcela}] No valor de [{parcela.ValorDaParcela:N2}] " +
                                    $"do Documento [{parcela.SerialNota}] do boleto [{boleto.NossoNumero}] está fechada e portando não será possível concluir.";

                        throw new Exception(mensagem);
                    }
                }
            }
            else
            {
                return EhDocumentoFechado(empresaLocal, boleto.DocumentoId, boleto.TipoDeDocumentoEnum) || EhParcelaPagaOuFechada(empresaLocal, boleto.DocumentoId, boleto.ParcelaId, boleto.TipoDeDocumentoEnum);
            }

            // Also returned when the grouped slip has no installments at all.
            return false;
        }

        /// <summary>
        /// Loose slips carry no installment, so they are never closed here. For manual entries,
        /// the journal line matching parcelaId counts as closed when it is missing or has no
        /// debit balance left.
        /// </summary>
        public bool EhParcelaPagaOuFechada(EmpresaLocal empresaLocal, int documentoId, int parcelaId, TipoDeDocumentoDeBoletoEnum tipoDeDocumento)
        {
            var tipoDeBoletoNaoInformaParcela = new List<TipoDeDocumentoDeBoletoEnum>()
            {
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual
            };

            // Of the two listed types, only BoletoAvulso returns false here; manual journal
            // entries continue to the journal-line check below.
            if (tipoDeBoletoNaoInformaParcela.Contains(tipoDeDocumento) && tipoDeDocumento != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                return false;

            // ValidaTipoDeDocumentoDoBoleto returns false only for manual journal entries, so this
            // branch queries the journal lines of documentoId.
            if (!ValidaTipoDeDocumentoDoBoleto(tipoDeDocumento))
            {
                var lancamentosContabeis = _todosOsLancamentoContabilLinhaDoSap.ObterPor(new List<int> { documentoId }, empresaLocal);
                var lancamentoContabilLinha = lancamentosContabeis.FirstOrDefault(x => x.LinhaId == parcelaId);
                return lancamentoContabilLinha == null || lancamentoContabilLinha.SaldoDebito <= decimal.Zero;
            }

            // Every other valid type is resolved by the installment repository, using the document
            // id and the enum's integer value.
            var id = new IdDoDocumento { DocumentoId = documentoId, TipoDoDocumento = (int)tipoDeDocumento };
            return _todasAsParcelasDosDocumentosDoSap.EhParcelaPagaOuFechada(empresaLocal, id, parcelaId);
        }

        /// <summary>
        /// Loose slips and manual journal entries are never treated as closed. Undefined or
        /// NaoInformado types throw inside ValidaTipoDeDocumentoDoBoleto before any query, and
        /// valid types are looked up in the document repository.
        /// </summary>
        public bool EhDocumentoFechado(IEmpresaLocal empresaLocal, int documentoId, TipoDeDocumentoDeBoletoEnum tipoDeDocumento)
        {
            var tipoDeBoletoNaoInformaParcela = new List<TipoDeDocumentoDeBoletoEnum>()
            {
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual
            };

            if (tipoDeBoletoNaoInformaParcela.Contains(tipoDeDocumento))
                return false;

            if (!ValidaTipoDeDocumentoDoBoleto(tipoDeDocumento))
            {
                return false;
            }

            var id = new IdDoDocumento { DocumentoId = documentoId, TipoDoDocumento = (int)tipoDeDocumento };
            return _todosOsDocumentosDoSap.EhDocumentoFechado(empresaLocal, id);
        }

        /// <summary>
        /// Returns false for manual journal entries and true for any other defined type except
        /// NaoInformado. Example: a value cast from 99 that the enum does not define throws with 99
        /// in the message.
        /// </summary>
        private bool ValidaTipoDeDocumentoDoBoleto(TipoDeDocumentoDeBoletoEnum tipoDeDocumento)
        {
            if (tipoDeDocumento == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                return false;

            if (!Enum.IsDefined(typeof(TipoDeDocumentoDeBoletoEnum), tipoDeDocumento) || tipoDeDocumento == TipoDeDocumentoDeBoletoEnum.NaoInformado)
                throw new Exception($"Existem boletos identificados com tipo de documento de origem [{tipoDeDocumento.To<int>()}] incompatível com o Add-on!");

            return true;
        }

        private void CarregarParcelasSeNecessario(BoletoDeCobranca boleto)
        {
            // A non-empty list is taken as already loaded, so installments are fetched at most
            // once per slip.
            if (boleto.Parcelas.Any()) return;
            if (!boleto.ParcelasAgrupadas) return;

            boleto.Parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boleto.Codigo);
        }

        /// <summary>
        /// Itaú on a 240 layout yields zero. Otherwise it is the paid value minus the installment
        /// value; for example, a paid value of 105 against an installment of 100 gives 5.
        /// </summary>
        private decimal ObterBaixaEmCartorio(RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boleto, ContratoBancario contratoBancario)
        {

            if (_servicoDeContratoBancario.EhBancoItau(ocorrencia.Banco) && EhLayout240(contratoBancario.LayoutDeRetorno))
                return decimal.Zero;

            return ObterValorPago(ocorrencia, boleto, contratoBancario) - boleto.ValorDaParcela;
        }

        /// <summary>
        /// Builds a charges-minus-reductions term, adds it to the installment value capped by the
        /// occurrence's paid value, and then applies floors and bank overrides. Example:
        /// installment 100, paid 98, fine 2, interest 1, discount 5 gives charges of -2. The base
        /// is capped to 98, giving 96, and a credit of 97 then raises the result to 97.
        /// </summary>
        private decimal ObterValorPago(RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boleto, ContratoBancario contratoBancario)
        {
            // Bradesco on 240 counts only charges; other banks also subtract discount, rebate and
            // the slip's financial discount.
            decimal taxaAcrescimos =
                _servicoDeContratoBancario.EhBradesco(ocorrencia.Banco) && EhLayout240(contratoBancario.LayoutDeRetorno)
                ? ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas
                : ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas - (ocorrencia.Desconto + ocorrencia.ValorAbatimento + boleto.DescontoFinanceiro);

            // Banco do Brasil never subtracts the slip's financial discount here, and on 240 it
            // also leaves out the occurrence discount.
            if (_servicoDeContratoBancario.EhBancoDoBrasil(ocorrencia.Banco))
            {
                if (!EhLayout240(contratoBancario.LayoutDeRetorno))
                {
                    taxaAcrescimos = ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas - (ocorrencia.Desconto + ocorrencia.ValorAbatimento);
                }
                else
                {
                    taxaAcrescimos = ocorrencia.Multa + ocorrencia.Juros + ocorrencia.OutrasTaxas - ocorrencia.ValorAbatimento;
                }
            }

            var valorPago = boleto.ValorDaParcela;

            // Itaú contracts that add the tariff to the credit take the tariff out of the base.
            if (_servicoDeContratoBancario.EhBancoItau(ocorrencia.Banco) && contratoBancario.SomarTarifaBancariaValorDoCredito)
            {
                valorPago -= ocorrencia.TaxaBancaria;
            }

            // A zero or negative occurrence paid value leaves the installment value as the base.
            if (valorPago > ocorrencia.ValorPago && ocorrencia.ValorPago > decimal.Zero)
            {
                valorPago = ocorrencia.ValorPago;
            }

            var valor = valorPago + taxaAcrescimos;

            // The credited value acts as a floor for the result.
            if (ocorrencia.ValorCredito > valor)
                valor = ocorrencia.ValorCredito;

            // For Banco do Brasil slips with a financial discount, the result is forced to
            // document value plus charges whenever the two differ.
            if (_servicoDeContratoBancario.EhBancoDoBrasil(ocorrencia.Banco) && boleto.DescontoFinanceiro > decimal.Zero && boleto.ValorDocumento + taxaAcrescimos != valor)
                valor = boleto.ValorDocumento + taxaAcrescimos;

            // Unicred on a 400 layout takes the file's paid value, overriding every step above.
            if (_servicoDeContratoBancario.EhUnicred(contratoBancario.BancoNumero) && EhLayout400(contratoBancario.LayoutDeRetorno))
                valor = ocorrencia.ValorPago;

            // Example: result 98, tariff 2, paid 100; since 98 + 2 equals 100, the paid value is
            // used.
            if (_servicoDeContratoBancario.EhBancoItau(ocorrencia.Banco) &&
                !contratoBancario.SomarTarifaBancariaValorDoCredito &&
                valor + ocorrencia.TaxaBancaria == ocorrencia.ValorPago)
            {
                valor = ocorrencia.ValorPago;
            }

            return valor;
        }

        private bool EhLayout240(string layoutRetorno)
        {
            // The layout is trimmed and upper-cased, then must contain one of the three layout
            // constants as they stand; null or empty is never 240.
            return !string.IsNullOrEmpty(layoutRetorno) &&
                (layoutRetorno.Trim().ToUpper().Contains(LayoutFebraban240) ||
                layoutRetorno.Trim().ToUpper().Contains(LayoutCnab240) ||
                layoutRetorno.Trim().ToUpper().Contains(LayoutCob240));
        }

        private bool EhItauDescontoDuplicata400(string layoutRetorno)
        {
            // Both sides are upper-cased, so the match ignores case.
            return !string.IsNullOrEmpty(layoutRetorno) &&
                layoutRetorno.Trim().ToUpper().Contains(LayoutItau400Ddp.ToUpper());
        }

        private void VerificaSeAhOcorrenciaFoiEncontrada(RetornoBancoConfiguracao ocorrenciaParaRetorno, RetornoCobrancaOcorrencia ocorrencia,
            MeldeVel.Dominio.Bancos.Banco banco)
        {
            // The message shows the occurrence code without leading zeros, the bank, the modality
            // description and NossoNumero, to help find the missing configuration.
            if (ocorrenciaParaRetorno == null)
            {
                throw new Exception(
                    ("Não encontrado configuração de retorno para a ocorrência: [{0}]" +
                    ", Banco [{1}:{2}] e Modalidade [{3}] Nosso Número [{4}]").Fmt(
                        ocorrencia.OcorrenciaCodigo.TrimStart('0'), banco.Codigo, banco.Nome, ocorrencia.ModalidadeEnum.GetDescription(), ocorrencia.NossoNumero));
            }
        }

        private RetornoBancoConfiguracao ObterConfiguracaoDeBancoOcorrencia(ConfiguracaoGeral configuracaoGeral, RetornoCobrancaOcorrencia ocorrencia,
            List<RetornoBancoConfiguracao> ocorrenciasBanco, ContratoBancario contratoBancario)
        {
            // Codes match with leading zeros ignored, so "06" equals "6". Debit layouts require
            // the Debito modality, while others require the occurrence's own modality.
            // LayoutDeRetorno must not be null, because it is upper-cased without a check.
            var conta = contratoBancario.LayoutDeRetorno.ToUpper().Contains(SufixoLayoutDebito) ? ocorrenciasBanco.FirstOrDefault(c => c.OcorrenciaCodigo?.TrimStart('0') == ocorrencia.OcorrenciaCodigo?.TrimStart('0') &&
                                                    c.ModalidadeEnum.Equals(ModalidadeDeBoletoEnum.Debito)) : ocorrenciasBanco.FirstOrDefault(c => c.OcorrenciaCodigo?.TrimStart('0') == ocorrencia.OcorrenciaCodigo?.TrimStart('0') &&
                                                                        c.ModalidadeEnum.Equals(ocorrencia.ModalidadeEnum));
            // Reason overrides below are written to the object returned by Copy, not to the entry
            // in ocorrenciasBanco.
            var ocorrenciaParaRetorno = conta?.Copy();

            // The configuration is returned unchanged when there is no match, when general
            // settings disallow reasons, or when it has no reasons.
            if (ocorrenciaParaRetorno == null || !configuracaoGeral.PermiteUsarMotivoNaConfiguracaoDeRetorno ||
                ocorrenciaParaRetorno.Motivos.IsEmpty()) return ocorrenciaParaRetorno;

            // Reasons are tried by ascending priority. Only the first one found among the
            // occurrence's reasons applies; it overrides modality, situation and slip status, and
            // replaces the occurrence's description.
            foreach (var reasonsReturn in ocorrenciaParaRetorno.Motivos.OrderBy(c => c.Prioridade))
            {
                if (ocorrencia.Motivos.All(c => c.Motivo != reasonsReturn.MotivoCodigo)) continue;

                ocorrenciaParaRetorno.ModalidadeEnum = reasonsReturn.ModalidadeEnum;
                ocorrenciaParaRetorno.Situacao = reasonsReturn.Situacao;
                ocorrenciaParaRetorno.BoletoStatusEnum = reasonsReturn.BoletoStatusEnum;
                ocorrencia.OcorrenciaDescricao = reasonsReturn.MotivoDescricao;
                break;

            }

            return ocorrenciaParaRetorno;

        }

        #endregion
    }
}
