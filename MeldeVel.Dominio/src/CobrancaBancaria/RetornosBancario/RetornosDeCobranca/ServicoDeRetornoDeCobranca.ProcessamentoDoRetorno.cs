/*
 * Processes a bank collection return. ProcessarRetorno reloads the return and refuses one already
 * EmProcessamento, then validates it and persists it as EmProcessamento. It flags
 * closed-installment occurrences when the contract requires it and filters the occurrences still
 * to handle. Each of their boletos is checked against the return's contract, the boletos being
 * loaded once and shared with the later stages. Four processing stages then run, each returning an
 * error count, and the summed total is recorded through AtualizarRetornoComoProcessado. The
 * remaining methods match an occurrence to a boleto by the contract's identification mode and
 * generate customer advances inside a transaction per occurrence.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Matches an occurrence against an already loaded list. It returns null when the
        /// identifier required by the contract's mode is blank, returns null when nothing matches,
        /// and throws when more than one boleto matches.
        /// </summary>
        private BoletoDeCobranca ObterBoletoPelaOcorrencia(List<BoletoDeCobranca> boletosDeCobranca, ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia)
        {

            // This first switch only guards against blank identifiers. Any other identification
            // mode falls through to the default branch of the next switch, which throws.
            switch (contratoBancario.BoletoIdentificadoPorEnum)
            {
                case BoletoIdentificadoPorEnum.NossoNumero:
                    if (string.IsNullOrEmpty(ocorrencia.NossoNumero?.Trim()))
                        return null;
                    break;

                case BoletoIdentificadoPorEnum.NumeroDeControle:
                    if (string.IsNullOrEmpty(ocorrencia.NumeroControle?.Trim()))
                        return null;
                    break;
            }

            List<BoletoDeCobranca> boletos;
            switch (contratoBancario.BoletoIdentificadoPorEnum)
            {
                case BoletoIdentificadoPorEnum.NumeroDeControle:
                    // Número de controle is compared with exact string equality.
                    boletos = boletosDeCobranca.Where(b => b.NumeroDeControle == ocorrencia.NumeroControle).ToList();
                    break;

                case BoletoIdentificadoPorEnum.NossoNumero:
                    // Nosso número uses substring matching. An occurrence value "45" matches both
                    // "12345" and "4500", and such a double match ends in the exception below.
                    boletos = boletosDeCobranca.Where(b => b.NossoNumero.Contains(ocorrencia.NossoNumero)).ToList();
                    break;

                default:
                    throw new Exception("Não foi encontrado um tipo de identificação do boleto para esse contrato.");
            }

            // Zero matches give null and one match gives that boleto.
            if (boletos.Count <= 1)
                return boletos.FirstOrDefault();

            throw new Exception($"Foi encontrado mais de um boleto para um mesmo contrato, Tipo de Identificação [{contratoBancario.BoletoIdentificadoPorEnum.GetDescription()}], Nosso Número : [{ocorrencia.NossoNumero}] e Numero de Controle [{ocorrencia.NumeroControle}]");
        }

        /// <summary>
        /// Database counterpart of the overload above. Instead of scanning a list, it builds a
        /// FiltroBoletoCobranca and asks _servicoDeBoletoDeCobranca for the boletos, with the same
        /// blank-identifier and more-than-one-result rules.
        /// </summary>
        private BoletoDeCobranca ObterBoletoPelaOcorrencia(ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia)
        {

            switch (contratoBancario.BoletoIdentificadoPorEnum)
            {
                case BoletoIdentificadoPorEnum.NossoNumero:
                    if (string.IsNullOrEmpty(ocorrencia.NossoNumero?.Trim()))
                        return null;
                    break;

                case BoletoIdentificadoPorEnum.NumeroDeControle:
                    if (string.IsNullOrEmpty(ocorrencia.NumeroControle?.Trim()))
                        return null;
                    break;
            }

            var filtroBoletoCobranca = new FiltroBoletoCobranca();
            switch (contratoBancario.BoletoIdentificadoPorEnum)
            {
                case BoletoIdentificadoPorEnum.NumeroDeControle:
                    // Only the filter list for the contract's identification mode is filled, with
                    // the occurrence's single value.
                    filtroBoletoCobranca.NumerosDeControles = new List<string> { ocorrencia.NumeroControle };
                    break;

                case BoletoIdentificadoPorEnum.NossoNumero:
                    filtroBoletoCobranca.NossosNumeros = new List<string> { ocorrencia.NossoNumero };
                    break;

                default:
                    throw new Exception("Não foi encontrado um tipo de identificação do boleto para esse contrato.");
            }
            // The search is narrowed to this contract and to the status set held in
            // _statusDoBoletoSemCancelado.
            filtroBoletoCobranca.StatusIds = _statusDoBoletoSemCancelado;
            filtroBoletoCobranca.ContratoId = contratoBancario.Codigo;
            var boletos = _servicoDeBoletoDeCobranca.ObterPor(filtroBoletoCobranca);

            if (boletos.Count <= 1)
                return boletos.FirstOrDefault();

            throw new Exception($"Foi encontrado mais de um boleto para um mesmo contrato, Tipo de Identificação [{contratoBancario.BoletoIdentificadoPorEnum.GetDescription()}], Nosso Número : [{ocorrencia.NossoNumero}] e Numero de Controle [{ocorrencia.NumeroControle}]");
        }

        /// <summary>
        /// Collects the ID of every StatusDeBoletoEnum value known to _todosOsEnumeradores.
        /// </summary>
        private List<StatusDeBoletoEnum> ObterTodosOsStatusDeBoletoDeCobranca()
        {
            return _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Select(x => x.ID).ToList();
        }


        /// <summary>
        ///     Metodo responsavel pelo processamento do retorno de cobranca
        /// </summary>
        /// <param name="retornoCobranca">Retorno de Cobrança que deseja processar</param>
        public void ProcessarRetorno(RetornoCobranca retornoCobranca, bool chamadoPeloServico = false,
            Action<int, int, string> barraDeProgresso = null)
        {
            // Stored on the instance because the stages read it to decide whether a failing
            // occurrence is logged and counted or rethrown, as in ProcessarOcorrenciaAdiantamento.
            ChamadoPeloServico = chamadoPeloServico;
            // Set only when the run is refused, so the catch block rethrows without marking the
            // return as failed.
            var processamentoRecusado = false;
            try
            {
                // The status check below uses the stored state of the return, not the caller's
                // copy.
                retornoCobranca = ObterPor(retornoCobranca.Codigo);
                if (retornoCobranca.StatusEnum == RetornoCobrancaStatusEnum.EmProcessamento)
                {
                    processamentoRecusado = true;
                    throw new Exception("Erro: Processamento não permitido para retorno com Status [" +
                                        retornoCobranca.StatusEnum.GetDescription() + "]");
                }

                ValidaProcessamentoRetorno(retornoCobranca);

                // The status is persisted before any work, so a second call for the same return
                // finds EmProcessamento and is refused.
                retornoCobranca.StatusEnum = RetornoCobrancaStatusEnum.EmProcessamento;
                Atualizar(retornoCobranca);

                var contratoBancario = _servicoDeContratoBancario.ObterPor(retornoCobranca.ContratoId);
                var empresaLocal = contratoBancario.EmpresaLocal;

                var observacaoParaDiario = ObterObservacaoParaDiario(retornoCobranca);

                retornoCobranca.ErroProcessamento = false;
                IContaCorrenteCobranca contaCorrente = null;
                // The account is loaded only when the contract updates the linha digitável.
                // Otherwise the stages receive null.
                if (contratoBancario.AtualizarLinhaDigitavelNoRetorno)
                {
                    contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, contratoBancario.ModalidadeId);
                }

                retornoCobranca.NaoAdicionarLancamentoSemValor = contratoBancario.NaoProcessarLancamentoContabilSemValor;
                // Occurrences of closed installments get a divergence text here. Because of it,
                // they fail the empty-divergence test in the filter below and are left out of the
                // main processing.
                if (contratoBancario.ComportamentoDaParcelaFechadaEnum == ContratrosBancario.ComportamentoDaParcelaFechadaEnum.NaoGerarCreditoParaOCliente)
                {
                    var ocorrenciasDeParcelasFechadas = retornoCobranca.Ocorrencias.Where(o => o.ParcelaFechada == true).ToList();
                    ocorrenciasDeParcelasFechadas.ForEach(o =>
                    {
                        o.StatusEnum = StatusDeBoletoEnum.ContaBaixadaOuCancelada;
                        o.Divergencia = "Parcela baixada ou cancelada!";
                    });
                }

                // Keeps occurrences that are identified, have no divergence, have no
                // conta-a-receber code (zero or less) and are not yet processed.
                var ocorrencias = retornoCobranca.Ocorrencias.Where(p =>
                    p.Identificado && string.IsNullOrEmpty(p.Divergencia.Trim()) && p.CodigoContaReceber <= 0 &&
                    !p.Processado).ToList();

                // The three checks receive the filtered list before any boleto is loaded or
                // verified.
                this.GerarExcessaoParaParcelasFechadasCasoNecessario(contratoBancario, ocorrencias);
                this.GerarExcessaoParaParcelasFechadasQueNaoGeraCreditoParaCliente(ocorrencias);
                this.GeraExcessaoParaParcelasComValoresDivergentesNoProcessamentoPeloServico(ocorrencias);

                int progressoAtual = 0;
                var mensagem = "Iniciando procedimento de verificação dos contratos!";
                barraDeProgresso?.Invoke(progressoAtual, ocorrencias.Count, mensagem);

                // Ids are taken from every occurrence of the return, not only the filtered ones,
                // because the same loaded boletos are handed to all four stages.
                var boletosIds = retornoCobranca.Ocorrencias.Where(b => b.BoletoId > 0).Select(b => b.BoletoId).ToList();

                var boletosDasOcorrencias = this._servicoDeBoletoDeCobranca.ObterPor(boletosIds);

                var totalOcorrencias = ocorrencias.Count;
                // Progress throttling threshold: 500 in a 64-bit process, 100 otherwise. Above it,
                // progress is reported only when progressoAtual is a multiple of the threshold.
                // For example, 1200 occurrences in 64-bit report at 0, 500 and 1000. At or below
                // it, every occurrence is reported with its nosso número.
                var limiteAtualizacaoProgresso = Environment.Is64BitProcess == true ? 500 : 100;
                ocorrencias.ForEach(ocorrencia =>
                {
                    var boleto =
                        boletosDasOcorrencias.FirstOrDefault(b => b.Codigo == ocorrencia.BoletoId);
                    // An occurrence whose boleto was not loaded is skipped without advancing
                    // progressoAtual.
                    if (boleto == null)
                        return;

                    if (totalOcorrencias > limiteAtualizacaoProgresso)
                    {
                        if (progressoAtual % limiteAtualizacaoProgresso == 0)
                        {
                            mensagem = $"Verificando contrato das ocorrências {progressoAtual} de {totalOcorrencias}";
                            barraDeProgresso?.Invoke(progressoAtual, totalOcorrencias, mensagem);
                        }
                    }
                    else
                    {
                        mensagem =
                            $"Verificando contrato da ocorrência do Nosso Número [{boleto.NossoNumero}]";
                        barraDeProgresso?.Invoke(progressoAtual, totalOcorrencias, mensagem);
                    }

                    this.VerificaSeOContratoDoBoletoEhDiferenteDoContratoDoRetorno(retornoCobranca, boleto);

                    progressoAtual++;
                });

                // Each stage returns how many of its occurrences failed. The stages run in this
                // fixed order, and the sum decides how the return is recorded.
                var erros = 0;
                erros += ProcessarOutrasOcorrencias(retornoCobranca, contratoBancario, boletosDasOcorrencias, barraDeProgresso, contaCorrente);
                erros += ProcessarOcorrenciasDeBaixaDeTitulos(retornoCobranca, contratoBancario, empresaLocal, observacaoParaDiario, boletosDasOcorrencias, barraDeProgresso, contaCorrente);
                erros += ProcessarOcorrenciaAdiantamento(retornoCobranca, contratoBancario, empresaLocal, boletosDasOcorrencias, barraDeProgresso);
                erros += ProcessarLancamentoContabil(retornoCobranca, contratoBancario, empresaLocal, barraDeProgresso);

                AtualizarRetornoComoProcessado(retornoCobranca, erros);
            }
            catch (Exception)
            {
                // A refused run leaves the return's stored status untouched.
                if (processamentoRecusado)
                    throw;
                // Any other failure records the return with one error and rethrows. If the reload
                // at the start threw, it is the caller's instance that gets recorded.
                var erros = 1;
                retornoCobranca.ErroProcessamento = true;
                AtualizarRetornoComoProcessado(retornoCobranca, erros);
                throw;
            }
        }

        /// <summary>
        /// Generates customer advances for occurrences flagged GeraAdiantamentoParaCliente that are
        /// not yet processed. It returns the number of occurrences that failed, which reaches the
        /// caller only in service mode because otherwise the first failure is rethrown.
        /// </summary>
        private int ProcessarOcorrenciaAdiantamento(
            RetornoCobranca retornoCobranca,
            ContratoBancario contratoBancario,
            EmpresaLocal empresaLocal,
            List<BoletoDeCobranca> boletosDasOcorrencias,
            Action<int, int, string> barraDeProgresso)
        {
            // The return is reloaded and revalidated so that flags persisted by the earlier
            // stages, such as Processado, are seen. The boletos still come from the list passed
            // in.
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            ValidaProcessamentoRetorno(retornoCobranca);
            var erros = 0;
            var ocorrenciasDeAdiantamento = retornoCobranca.Ocorrencias.Where(p => p.GeraAdiantamentoParaCliente && !p.Processado).ToList();
            // No eligible occurrence means zero errors and no progress callback.
            if (ocorrenciasDeAdiantamento.IsZeroOrNull())
                return erros;

            var empresaLocalDoContrato = contratoBancario.EmpresaLocal;


            var progressoAtual = 0;
            var mensagem = "Iniciando procedimento de geração de adiantamentos!";
            barraDeProgresso?.Invoke(progressoAtual, ocorrenciasDeAdiantamento.Count, mensagem);

            var boletosIds = ocorrenciasDeAdiantamento.Select(b => b.BoletoId).ToList();

            var boletos =
                boletosDasOcorrencias.Where(b => boletosIds.Contains(b.Codigo)).ToList();

            var limiteAtualizacaoProgresso = Environment.Is64BitProcess == true ? 500 : 100;

            foreach (var ocorrencia in ocorrenciasDeAdiantamento)
            {
                try
                {
                    // Here the counter is advanced before reporting, so with 1200 occurrences in
                    // 64-bit progress is reported at 500 and 1000, and the per-occurrence messages
                    // start at 1.
                    progressoAtual++;

                    var boleto = boletos.FirstOrDefault(f => f.Codigo == ocorrencia.BoletoId);

                    if (ocorrenciasDeAdiantamento.Count > limiteAtualizacaoProgresso)
                    {
                        if (progressoAtual % limiteAtualizacaoProgresso == 0)
                        {
                            mensagem =
                                $"Correncias processadas {progressoAtual} de {ocorrenciasDeAdiantamento.Count}";
                            barraDeProgresso?.Invoke(progressoAtual, ocorrenciasDeAdiantamento.Count, mensagem);
                        }
                    }
                    else
                    {
                        mensagem =
                            $"Processando Ocorrência do Nosso Número [{boleto?.NossoNumero}]";
                        barraDeProgresso?.Invoke(progressoAtual, ocorrenciasDeAdiantamento.Count, mensagem);
                    }

                    // A missing boleto is not counted as an error. The occurrence is marked
                    // processed with the divergence as its log and persisted on its own, so later
                    // runs do not select it again.
                    if (boleto == null)
                    {
                        ocorrencia.StatusEnum = StatusDeBoletoEnum.ContaBaixadaOuCancelada;
                        ocorrencia.Divergencia =
                            $"Boleto de Código [{ocorrencia.BoletoId}] do parceiro [{ocorrencia.ParceiroCodigo} - {ocorrencia.ParceiroNome}] não foi encontrado!";
                        ocorrencia.Processado = true;
                        ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                        AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });
                        continue;
                    }

                    var adiantamentoDeCliente = new AdiantamentoCliente();
                    // FilialId is set only for a positive filial code of the contract's local
                    // company.
                    if (empresaLocalDoContrato.CodigoDaFilial > 0)
                        adiantamentoDeCliente.FilialId = empresaLocalDoContrato.CodigoDaFilial;
                    adiantamentoDeCliente.ParceiroCodigo = boleto.ParceiroCodigo;
                    // A null partner name is replaced by a single space.
                    adiantamentoDeCliente.ParceiroNome = boleto.ParceiroNome ?? " ";
                    // Both document and posting dates come from the occurrence's credit date.
                    adiantamentoDeCliente.DataDocumento = Convert.ToDateTime(ocorrencia.DataCredito);
                    adiantamentoDeCliente.DataLancamento = Convert.ToDateTime(ocorrencia.DataCredito);
                    adiantamentoDeCliente.DataVencimento = boleto.DataVencimento;
                    adiantamentoDeCliente.ContaContabil = contratoBancario.ContaContabilBaixa;
                    adiantamentoDeCliente.ItemCodigo = contratoBancario.CodigoItemAdiantamentoParaCliente;
                    adiantamentoDeCliente.ValorPago = ocorrencia.ValorCredito;
                    adiantamentoDeCliente.CamposDeUsuario.Add("U_NossoNumero", boleto.NossoNumero);
                    adiantamentoDeCliente.FormaDePagamento = boleto.MeioDePagamento;
                    // The comment records the boleto's NF serial and nosso número as the origin of
                    // the advance.
                    adiantamentoDeCliente.Comentarios =$"{"Origem NF:"}{boleto.SerialDaNf}{", Nosso Número: "}{boleto.NossoNumero}";
                    adiantamentoDeCliente.DocumentoId = 0;
                    adiantamentoDeCliente.TipoDocumento = 0;

                    // The advance insertion, the occurrence update and the boleto history update
                    // are committed together. Any failure rolls them back and rethrows to the
                    // outer catch.
                    using (var controleDeTransacaoLocal = _controleDeTransacao.Crie())
                    {
                        try
                        {

                            // The code returned by Incluir is stored on both the occurrence and
                            // the boleto, linking the advance to each.
                            var codigoAdiantamento = _todosOsAdiantamentoDeCliente.Incluir(adiantamentoDeCliente, empresaLocal);
                            ocorrencia.Processado = true;
                            ocorrencia.CodigoAdiantamento = codigoAdiantamento;
                            AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });

                            boleto.CodigoDoAdiantamento = codigoAdiantamento;

                            // The boleto is saved with its history entry after it has received the
                            // advance code.
                            GravarHistoricoDoBoletoEAtualizarBoleto(boleto, "Geração de Adiantamento para cliente", ObterDescricaoDaOcorrencia(ocorrencia), false, 0);
                            controleDeTransacaoLocal.Complete();
                        }
                        catch (Exception)
                        {
                            controleDeTransacaoLocal.RollBack();
                            throw;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // In service mode the error is logged and counted, and the loop moves on to
                    // the next occurrence. Otherwise the count is incremented and the exception
                    // rethrown, which makes ProcessarRetorno record the return as failed.
                    if (this.ChamadoPeloServico)
                        this.LogDeErroServico?.Invoke("Erro no retorno :", ex);

                    erros++;
                    if (!this.ChamadoPeloServico)
                        throw;
                }
            }
            return erros;
        }
    }
}
