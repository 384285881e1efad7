/*
 * Settles bank-collection return occurrences against their receivables and journal entries.
 * ProcessarOcorrenciasDeBaixaDeTitulos reloads the return, keeps the occurrences that are ready
 * for settlement, and loads the boletos, installments, receivable documents and journal lines for
 * the whole batch once. It then handles each occurrence in its own transaction and picks a
 * settlement path by status. That path runs on copies of the boleto and occurrence, and only its
 * outcome fields are copied back. The error count it returns is the input
 * AtualizarRetornoComoProcessado uses to decide whether the return is marked processed, left
 * pending or flagged for retry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.Projetos;
using FluentValidation;
using MeldeVel.Dominio.Sbo.ContasContabils;
using System.Dynamic;
using System.Data;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Builds an unsaved journal entry from the given lines. Each line keeps its account,
        /// credit, debit and form item, while the date, project, branch and history come from the
        /// arguments. Cost centers are filled only on lines whose account is found in the batch
        /// lookup.
        /// </summary>
        LancamentoContabil PrepararLancamentoContabil(EmpresaLocal empresaLocal, RetornoCobranca retornoCobranca, ContratoBancario contratoBancario, List<LancamentoContabilLinha> linhasParaLancamento, DateTime dataLancamento, string historioLancamento, string projetoCodigo, int filialId)
        {
            var lancamentoContabil = new LancamentoContabil
            {
                DataVencimento = dataLancamento,
                DataLancamento = dataLancamento,
                DataReferencia = dataLancamento,
                Historico = historioLancamento
            };
            // The header gets the project only when it is non-empty, but every line receives
            // projetoCodigo as passed, even when it is null or empty.
            if (!string.IsNullOrEmpty(projetoCodigo))
                lancamentoContabil.Projeto = projetoCodigo;

            // Reduces the lines to distinct account codes so there is one lookup for the whole
            // entry, not one per line; for example, lines on accounts A, B and A query [A, B].
            var lista = linhasParaLancamento.GroupBy(c => c.ContaContabil).Select(c => c.Key).ToList();
            var listaContasContabils = _todasAsContaContabilDoSap.ObterPor(lista, empresaLocal.BancoDeDados);

            foreach (var item in linhasParaLancamento)
            {
                var lancamentoContabilLinha = new LancamentoContabilLinha
                {
                    ContaContabil = item.ContaContabil,
                    ValorCredito = item.ValorCredito,
                    ValorDebito = item.ValorDebito,
                    DataLancamento = dataLancamento,
                    Projeto = projetoCodigo,
                    FilialId = filialId,
                    Historico = historioLancamento,
                    ItemDeFormularioPadrao = item.ItemDeFormularioPadrao
                };

                // When the account is not in the lookup result, the line is still added, only
                // without cost-center handling.
                var contaContabil = listaContasContabils.FirstOrDefault(c => c.Codigo == item.ContaContabil);
                if (contaContabil == null)
                {
                    lancamentoContabil.Linhas.Add(lancamentoContabilLinha);
                    continue;
                }

                // This counter is passed by ref to both fill calls, so any change made by the
                // first call is seen by the second.
                var quandoCentroCustoParaGravar = 0;
                // Cost centers need both the return and the contract to enable them, and then an
                // account of type "E" with the expense flag or of type "I" with the revenue flag.
                // An account has a single type, so at most one fill call runs per line.
                if (retornoCobranca.HabilitaCentroCusto && contratoBancario.HabilitaCentroDeCustoNoLocamentoContabil)
                {
                    if (contratoBancario.AtualizaLancamentoContabilDoTipoDespesa && contaContabil.Tipo == "E")
                        PreencherCentroDeCustoLancamentoLinha(retornoCobranca, lancamentoContabilLinha, ref quandoCentroCustoParaGravar);

                    if (contratoBancario.AtualizaLancamentoContabilDoTipoReceira && contaContabil.Tipo == "I")
                        PreencherCentroDeCustoLancamentoLinha(retornoCobranca, lancamentoContabilLinha, ref quandoCentroCustoParaGravar);
                }

                lancamentoContabil.Linhas.Add(lancamentoContabilLinha);
            }

            return lancamentoContabil;
        }
        /// <summary>
        /// Uses the credit date when the occurrence has one, converted through To&lt;DateTime&gt;;
        /// otherwise it falls back to the occurrence date.
        /// </summary>
        DateTime ObterDataLancamentoContabil(RetornoCobrancaOcorrencia ocorrencia)
        {
            return ocorrencia.DataCredito?.To<DateTime>() ?? ocorrencia.DataOcorrencia;
        }

        /// <summary>
        /// Overwrites the project and posting date on every line of every list passed. The branch
        /// is set only where FilialId is zero or negative, so lines that already carry a branch
        /// keep it.
        /// </summary>
        static void PreencherProjetoEData(string projetoCodigo, DateTime dataLancamento, int filialCodigo, params List<LancamentoContabilLinha>[] listaDeLinhas)
        {
            foreach (var listaDeLinha in listaDeLinhas)
            {
                foreach (var linha in listaDeLinha)
                {
                    linha.Projeto = projetoCodigo;
                    linha.DataLancamento = dataLancamento;
                    if (linha.FilialId <= 0)
                        linha.FilialId = filialCodigo;
                }
            }
        }
        /// <summary>
        /// The parameter is replaced by a fresh load by code, so the decision rests on the stored
        /// occurrences and not on the caller's instance. A return already marked Processado makes
        /// the validation throw.
        /// </summary>
        void AtualizarRetornoComoProcessado(RetornoCobranca retornoCobranca, int errosNoProcessameto)
        {
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            ValidaProcessamentoRetorno(retornoCobranca);

            // True when no occurrence is both unprocessed and non-divergent, so divergent
            // occurrences count as finished. For example, with one processed occurrence and one
            // unprocessed but divergent, the result is true.
            var tudoProcessado = retornoCobranca.Ocorrencias
                .Count(c =>
                    (!c.Processado) &&
                        (c.StatusEnum != StatusDeBoletoEnum.ProcessadoComDivergenciaDeValores)) == Zero;

            // With any error, an EmProcessamento return goes back to Validado and any other status
            // is kept. The error flag is then set, the attempt counter incremented and the return
            // saved.
            if (errosNoProcessameto > Zero)
            {
                if (retornoCobranca.StatusEnum == RetornoCobrancaStatusEnum.EmProcessamento)
                    retornoCobranca.StatusEnum = RetornoCobrancaStatusEnum.Validado;

                retornoCobranca.ErroProcessamento = true;
                retornoCobranca.NrTentativaProcessamento++;
                retornoCobranca.DataProcesso = DateTime.Now;
                retornoCobranca.UsuarioProcesso = ObterUsuarioDoProcesso();
                Atualizar(retornoCobranca);
                return;
            }

            // With no errors but pending occurrences, nothing is saved and the attempt counter is
            // left unchanged.
            if (!tudoProcessado)
                return;

            retornoCobranca.ErroProcessamento = false;
            retornoCobranca.NrTentativaProcessamento++;
            retornoCobranca.StatusEnum = RetornoCobrancaStatusEnum.Processado;
            retornoCobranca.DataProcesso = DateTime.Now;
            retornoCobranca.UsuarioProcesso = ObterUsuarioDoProcesso();
            Atualizar(retornoCobranca);
        }
        /// <summary>
        /// Returns how many occurrences failed, which is zero also when nothing qualifies. Progress
        /// is reported through the optional callback as (position, total, message).
        /// </summary>
        int ProcessarOcorrenciasDeBaixaDeTitulos(
            RetornoCobranca retornoCobranca, ContratoBancario contratoBancario,
            EmpresaLocal empresaLocal, string observacaoDiarioContabil,
            List<BoletoDeCobranca> boletosDasOcorrencias,
            Action<int, int, string> barraDeProgresso,
            IContaCorrenteCobranca contaCorrente = default(IContaCorrenteCobranca))
        {
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            ValidaProcessamentoRetorno(retornoCobranca);
            var errosNoProcessamento = 0;
            List<int> boletosIds;

            // Only these three statuses are settled here; occurrences with any other status are
            // not selected.
            List<StatusDeBoletoEnum> listaDeStatusDeBaixa = new List<StatusDeBoletoEnum>
            {
                StatusDeBoletoEnum.Liquidado,
                StatusDeBoletoEnum.LiquidadoEmCartorio,
                StatusDeBoletoEnum.DescontoDeDuplicata
            };

            // Selects occurrences that are identified, have a blank divergence after trimming,
            // have no receivable code yet (CodigoContaReceber <= 0), carry a settlement status,
            // are unprocessed and are not flagged to generate a customer advance.
            var ocorrenciasParaBaixaNormal = retornoCobranca.Ocorrencias
                .Where(p =>
                            ((p.Identificado) && (string.IsNullOrEmpty(p.Divergencia.Trim()))
                            && p.CodigoContaReceber <= decimal.Zero
                            && listaDeStatusDeBaixa.Contains(p.StatusEnum))
                            && ((!p.Processado)
                            && (!p.GeraAdiantamentoParaCliente))
                        ).ToList();

            if (!ocorrenciasParaBaixaNormal.Any())
                return errosNoProcessamento;

            int porcentagem = 0;
            var mensagem = "Iniciando de baixa de boletos do retorno bancários!";
            barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);

            // Narrows the caller's boleto list to those referenced by the selected occurrences; an
            // occurrence whose boleto is absent is marked divergent inside the loop.
            boletosIds = ocorrenciasParaBaixaNormal.Select(b => b.BoletoId).ToList();
            var boletosDeCobranca = boletosDasOcorrencias.Where(b => boletosIds.Contains(b.Codigo)).ToList();

            mensagem = "Aguarde..Preparando documentos dos boletos!";
            barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);
            var boletosParcelas = ObterParcelasDosBoletos(boletosDeCobranca, barraDeProgresso);

            var documentosDoSapParaAReceber = ObterDocumentosDosBoletos(boletosDeCobranca, boletosParcelas, empresaLocal);

            // Gathers document ids of type 30 from installments and from boletos without grouped
            // installments. Their journal lines are fetched in one call and shared by every
            // settlement below.
            var docEntryParaPesquissar = boletosParcelas.Where(b => b.TipoDocumento == 30).Select(b => b.DocumentoId)
                .ToList();
            docEntryParaPesquissar.AddRange(boletosDeCobranca.Where(b => (b.TipoDeDocumento == 30) && !b.ParcelasAgrupadas).Select(b => b.DocumentoId).ToList());

            var listaDeLinhasLancamentoContabil = _todosOsLancamentoContabilLinhaDoSap.ObterPor(docEntryParaPesquissar);
            // Throttles progress messages: above this many occurrences, one report is sent every N
            // occurrences, otherwise one per occurrence. For example, a 64-bit process with 1,200
            // occurrences reports only at 500 and 1,000.
            var numeroLinhaPorDivisao = System.Environment.Is64BitProcess ? 500 : 100;

            var listaDeContasDeEmpresa = new List<ContaBancariaDaEmpresa>();
            // Company bank accounts are loaded only when the contract settles receivables in the
            // return's account; otherwise an empty list is passed down.
            if (contratoBancario.BaixarCrNaContaDoRetorno)
            {
                listaDeContasDeEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodas();
            }

            foreach (var ocorrencia in ocorrenciasParaBaixaNormal)
            {
                // The log is cleared before the snapshot is taken. The snapshot is what gets saved
                // on failure, with the exception message as its log.
                ocorrencia.LogDoProcessamento = "";
                var ocoPorErro = ocorrencia.Copy();

                var boletoDeCobranca = boletosDeCobranca.FirstOrDefault(b => b.Codigo == ocorrencia.BoletoId);
                // A running count of occurrences reached, used as the progress position.
                porcentagem = porcentagem + 1;

                if (ocorrenciasParaBaixaNormal.Count > numeroLinhaPorDivisao)
                {
                    if ((porcentagem % numeroLinhaPorDivisao) == 0)
                    {
                        mensagem = $"Correncias processadas {porcentagem} de {ocorrenciasParaBaixaNormal.Count}";
                        barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);
                    }
                }
                else
                {
                    mensagem = "Processando Ocorrência do Nosso Número[" + boletoDeCobranca?.NossoNumero + "]";
                    barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);
                }

                // A missing boleto marks the occurrence divergent and processed, saves it outside
                // any transaction and skips it; the return-status check then counts it as
                // finished.
                if (boletoDeCobranca == null)
                {
                    ocorrencia.StatusEnum = StatusDeBoletoEnum.ProcessadoComDivergenciaDeValores;
                    ocorrencia.Divergencia =
                        $"Boleto de Código [{ocorrencia.BoletoId}] do parceiro [{ocorrencia.ParceiroCodigo} - {ocorrencia.ParceiroNome}] não foi encontrado!";
                    ocorrencia.Processado = true;
                    ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                    AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });
                    continue;
                }

                // The company comes from the boleto's EmpresaId, while the branch is derived from
                // both that company and the empresaLocal argument.
                var empresa = _empresasLocal.FirstOrDefault(f => f.Codigo == boletoDeCobranca.EmpresaId);
                var projetoCodigo = ObterCodigoDoProjeto(empresa, boletoDeCobranca, contratoBancario, documentosDoSapParaAReceber);
                var filialId = ObterFilialId(empresaLocal, empresa);

                // One transaction per occurrence, so a failure rolls back only that occurrence's
                // settlement and updates.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        if (ocorrenciasParaBaixaNormal.Count > numeroLinhaPorDivisao)
                        {
                            if ((porcentagem % numeroLinhaPorDivisao) == 0)
                            {
                                mensagem = $"Correncias processadas {porcentagem} de {ocorrenciasParaBaixaNormal.Count}";
                                barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);
                            }
                        }
                        else
                        {
                            mensagem = "Processando Ocorrência do Nosso Número[" + boletoDeCobranca?.NossoNumero + "]";
                            barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);
                        }

                        if (boletoDeCobranca == null)
                        {
                            ocorrencia.StatusEnum = StatusDeBoletoEnum.ProcessadoComDivergenciaDeValores;
                            ocorrencia.Divergencia =
                                    $"Boleto de Código [{ocorrencia.BoletoId}] do parceiro [{ocorrencia.ParceiroCodigo} - {ocorrencia.ParceiroNome}] não foi encontrado!";
                            ocorrencia.Processado = true;
                            ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                            AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });
                            transacao.Complete();
                            continue;
                        }

                        // Chooses the settlement path from the occurrence status; each path
                        // returns its outcome on the copies.
                        switch (ocorrencia.StatusEnum)
                        {
                            case StatusDeBoletoEnum.Liquidado:
                            {
                                // A boleto already Liquidado skips settlement, but it still passes
                                // through the common updates below and is marked processed.
                                if (boletoDeCobranca.StatusEnum == StatusDeBoletoEnum.Liquidado)
                                {
                                    break;
                                }
                                // Settlement runs on copies. Only the receivable code and payment
                                // date go back to the boleto, and only status, processed flag,
                                // divergence and log go back to the occurrence.
                                var boleto = boletoDeCobranca.Copy2<BoletoDeCobranca>();
                                var ocoDebaixa = ocorrencia.Copy2<RetornoCobrancaOcorrencia>();

                                var valorDeBaixa = ObterValorPago(ocorrencia, boletoDeCobranca, contratoBancario);

                                // Only in this case does the currency override also require
                                // discount plus interest plus fine to be above zero. When it
                                // applies, the full document value is settled: a 100 document paid
                                // as 95 with a discount of 5 settles 100.
                                var descontos = ocoDebaixa.Desconto + ocoDebaixa.Juros + ocoDebaixa.Multa;
                                if (contratoBancario.NaoConsiderarConfiguracaoMoedas && descontos > 0)
                                {
                                    boleto.DescontoFinanceiro = 0;
                                    boleto.ValorDeAbatimento = 0;

                                    ocoDebaixa.Desconto = 0;
                                    ocoDebaixa.ValorAbatimento = 0;
                                    ocoDebaixa.TaxaBancaria = 0;
                                    valorDeBaixa = boletoDeCobranca.ValorDocumento;
                                }

                                mensagem = "Realizando Liquidação do Contas à Receber da Ocorrência do Nosso Número [" + boletoDeCobranca.NossoNumero + "]";
                                barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);

                                ProcessarBaixaDoBoleto(empresa, retornoCobranca, contratoBancario, observacaoDiarioContabil,
                                    ocoDebaixa, boleto,
                                    projetoCodigo, filialId, valorDeBaixa, listaDeContasDeEmpresa,
                                    documentosDoSapParaAReceber, listaDeLinhasLancamentoContabil, boletosParcelas);

                                boletoDeCobranca.CodigoDoContasReceber = boleto.CodigoDoContasReceber;
                                boletoDeCobranca.DataDoPagamento = boleto.DataDoPagamento;

                                ocorrencia.CodigoContaReceber = boleto.CodigoDoContasReceber;
                                ocorrencia.Processado = ocoDebaixa.Processado;
                                ocorrencia.StatusEnum = ocoDebaixa.StatusEnum;
                                ocorrencia.Divergencia = ocoDebaixa.Divergencia;
                                ocorrencia.LogDoProcessamento = ocoDebaixa.LogDoProcessamento;
                                break;
                            }

                            case StatusDeBoletoEnum.LiquidadoEmCartorio:
                            {
                                var boleto = boletoDeCobranca.Copy2<BoletoDeCobranca>();
                                var ocoDebaixa = ocorrencia.Copy2<RetornoCobrancaOcorrencia>();

                                // The registry-office amount is subtracted from the paid value;
                                // for example, 110 paid with 10 in BaixaEmCartorio settles 100.
                                // The override below replaces it with the document value whenever
                                // the flag is set.
                                var valorDeBaixa = ObterValorPago(ocorrencia, boletoDeCobranca, contratoBancario) - ocorrencia.BaixaEmCartorio;

                                mensagem = "Realizando Liquidação do Contas à Receber da Ocorrência Liquidação em cartório do Nosso Número [" + boletoDeCobranca.NossoNumero + "]";
                                barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);

                                if (contratoBancario.NaoConsiderarConfiguracaoMoedas)
                                {
                                    boleto.DescontoFinanceiro = 0;
                                    boleto.ValorDeAbatimento = 0;

                                    ocoDebaixa.Desconto = 0;
                                    ocoDebaixa.ValorAbatimento = 0;
                                    ocoDebaixa.TaxaBancaria = 0;
                                    valorDeBaixa = boletoDeCobranca.ValorDocumento;
                                }

                                ProcessarBaixaDoBoleto(empresa, retornoCobranca, contratoBancario, observacaoDiarioContabil,
                                    ocoDebaixa, boleto,
                                    projetoCodigo, filialId, valorDeBaixa, listaDeContasDeEmpresa,
                                    documentosDoSapParaAReceber, listaDeLinhasLancamentoContabil, boletosParcelas);

                                boletoDeCobranca.CodigoDoContasReceber = boleto.CodigoDoContasReceber;
                                boletoDeCobranca.DataDoPagamento = boleto.DataDoPagamento;

                                ocorrencia.CodigoContaReceber = boleto.CodigoDoContasReceber;
                                ocorrencia.Processado = ocoDebaixa.Processado;
                                ocorrencia.StatusEnum = ocoDebaixa.StatusEnum;
                                ocorrencia.Divergencia = ocoDebaixa.Divergencia;
                                ocorrencia.LogDoProcessamento = ocoDebaixa.LogDoProcessamento;
                                break;
                            }

                            case StatusDeBoletoEnum.DescontoDeDuplicata:
                                var boletoDescontado = boletoDeCobranca.Copy2<BoletoDeCobranca>();

                                var ocoDebaixaDescontada = ocorrencia.Copy2<RetornoCobrancaOcorrencia>();
                                // Uses the contract's discount account when the boleto belongs to
                                // the contract's company, otherwise the entry for the boleto's
                                // company in the contract's list. The result is null when that
                                // company is not listed.
                                var contaContabilParaLancar =
                                    boletoDeCobranca.EmpresaId == contratoBancario.EmpresaId ? contratoBancario.ContaContabilDesconto :
                                    contratoBancario.Empresas.FirstOrDefault(
                                        e => e.EmpresaCodigo == boletoDeCobranca.EmpresaId)?.ContaContabilParaDesconto;

                                var observacaoDaBaixa =
                                    ObterHistoricoParaLancamento(observacaoDiarioContabil, boletoDeCobranca,
                                        contratoBancario, documentosDoSapParaAReceber, retornoCobranca);

                                var parcelas = ObterParcelasDoBoleto(boletoDeCobranca, boletosParcelas);
                                mensagem = "Realizando Liquidação do Desconto de Duplicata do Contas à Receber da Ocorrêcnia do Nosso Número [" + boletoDeCobranca.NossoNumero + "]";
                                barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);

                                var valoPago = ObterValorPago(ocorrencia, boletoDeCobranca, contratoBancario);

                                if (contratoBancario.NaoConsiderarConfiguracaoMoedas)
                                {
                                    boletoDescontado.DescontoFinanceiro = 0;
                                    boletoDescontado.ValorDeAbatimento = 0;

                                    ocoDebaixaDescontada.Desconto = 0;
                                    ocoDebaixaDescontada.ValorAbatimento = 0;
                                    ocoDebaixaDescontada.TaxaBancaria = 0;
                                    valoPago = boletoDeCobranca.ValorDocumento;
                                }

                                // Unlike the other cases, this one posts directly through
                                // PrepararEGravarContasAReceber, passing the discount account, the
                                // computed history and the boleto's installments.
                                PrepararEGravarContasAReceber(empresa, contaContabilParaLancar, retornoCobranca, ocoDebaixaDescontada, boletoDescontado, observacaoDaBaixa,
                                    projetoCodigo, valoPago,
                                    parcelas, contratoBancario, filialId, documentosDoSapParaAReceber, listaDeLinhasLancamentoContabil);

                                boletoDeCobranca.CodigoDoContasReceber = boletoDescontado.CodigoDoContasReceber;
                                boletoDeCobranca.DataDoPagamento = boletoDescontado.DataDoPagamento;

                                ocorrencia.CodigoContaReceber = boletoDescontado.CodigoDoContasReceber;
                                ocorrencia.Processado = ocoDebaixaDescontada.Processado;
                                ocorrencia.StatusEnum = ocoDebaixaDescontada.StatusEnum;
                                ocorrencia.Divergencia = ocoDebaixaDescontada.Divergencia;
                                ocorrencia.LogDoProcessamento = ocoDebaixaDescontada.LogDoProcessamento;
                                break;
                        }


                        // Status is copied only when the occurrence is not divergent, and modality
                        // only when it is defined. Situation is copied unless the occurrence
                        // carries the "do not change" default or the boleto's situation was set
                        // manually.
                        if (ocorrencia.StatusEnum != StatusDeBoletoEnum.ProcessadoComDivergenciaDeValores)
                            boletoDeCobranca.Status = ocorrencia.Status;

                        if (ocorrencia.ModalidadeEnum != ModalidadeDeBoletoEnum.Indefinido)
                            boletoDeCobranca.ModalidadeEnum = ocorrencia.ModalidadeEnum;

                        if (ocorrencia.Situacao != _todasAsBoletoDeCobrancaSituacao.SituacaoPadraoNaoAlterar.Id && !boletoDeCobranca.SituacaoManual)
                            boletoDeCobranca.Situacao = ocorrencia.Situacao;


                        if (ocorrencia.CancelarAbatimento)
                        {
                            boletoDeCobranca.ValorDeAbatimento = decimal.Zero;
                        }

                        AtualizaDadosPixSeNecessario(ocorrencia, boletoDeCobranca);

                        AtualizaNossoNumeroNoBoletoSeNecessario(contratoBancario, ocorrencia, boletoDeCobranca);
                        AtualizaNossoNumeroCorrespondenteNoBoletoSeNecessario(ocorrencia, boletoDeCobranca);

                        AtualizaDataVencimentoNoBoletoSeNecessario(contratoBancario, ocorrencia, boletoDeCobranca);

                        AtualizaBaixaEmCartorioNoBoletoSeNecessario(ocorrencia, boletoDeCobranca);

                        mensagem = "Finalizando transações.";
                        barraDeProgresso?.Invoke(porcentagem, ocorrenciasParaBaixaNormal.Count, mensagem);

                        // The occurrence is marked processed even when its case set a divergence.
                        // It is saved with the boleto and its history inside the transaction.
                        ocorrencia.Processado = true;
                        AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });

                        GravarHistoricoDoBoletoEAtualizarBoleto(boletoDeCobranca,
                            $"Boleto Liquidado pelo retorno Bancario [{retornoCobranca.Codigo}]",
                            ObterDescricaoDaOcorrencia(ocorrencia), false);

                        // Completing before the line-digit update means a failure in that update,
                        // which is swallowed, cannot undo the settlement already made.
                        transacao.Complete();

                        try
                        {
                            AtualizaLinhaDigitavelNoBoletoSeNecessario(contratoBancario, boletoDeCobranca, contaCorrente,
                                ocorrencia);
                        }
                        catch (Exception)
                        {
                        }

                    }
                    catch (Exception e)
                    {
                        // After the rollback, the pre-processing snapshot is saved with the
                        // exception message so that the failure is recorded.
                        transacao.RollBack();
                        ocoPorErro.LogDoProcessamento = e.Message;
                        AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocoPorErro });

                        errosNoProcessamento += 1;

                        // In service mode the error is logged and the loop moves on. Otherwise the
                        // rethrow stops the loop, the remaining occurrences are not attempted and
                        // no count is returned.
                        if (ChamadoPeloServico)
                        {
                            LogDeErroServico?.Invoke("Erro na retorno :", e);
                            continue;
                        }
                        throw;
                    }
                }
            }
            return errosNoProcessamento;
        }

        /// <summary>
        /// Only the Processado status blocks processing; every other status is allowed through.
        /// </summary>
        static void ValidaProcessamentoRetorno(RetornoCobranca retornoCobranca)
        {
            if (retornoCobranca.StatusEnum == RetornoCobrancaStatusEnum.Processado)
            {
                throw new Exception($"Processamento não permitido para retorno com status[{retornoCobranca.StatusEnum.GetDescription()}]");
            }
        }

        /// <summary>
        /// Changes the due date only for a due-date-change occurrence that carries a date, and only
        /// under the 400 return layout.
        /// </summary>
        void AtualizaDataVencimentoNoBoletoSeNecessario(
            ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boletoDeCobranca)
        {
            if (ocorrencia.OcorrenciaCodigo != CodigoOcorrenciaAlteracaoDeVencimeno || ocorrencia.DataVencimentoTitulo == null)
                return;

            if (!EhLayout400(contratoBancario.LayoutDeRetorno))
                return;

            boletoDeCobranca.DataVencimento = ocorrencia.DataVencimentoTitulo.Value;
        }
    }
}
