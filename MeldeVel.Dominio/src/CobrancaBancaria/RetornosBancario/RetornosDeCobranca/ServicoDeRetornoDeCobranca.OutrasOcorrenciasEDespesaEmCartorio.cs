/*
 * Applies the bank's collection-return occurrences that fall outside the main settlement flow to
 * their boletos, and posts a journal entry for notary expenses. It also holds the helpers the rest
 * of the service uses to choose receivable dates from the contract's date setting, build parcel
 * lists, build journal history text, resolve project codes and copy cost centers.
 * ProcessarOutrasOcorrencias runs each occurrence in its own transaction. It updates the matching
 * boleto and, for the notary status, calls PrepararEGravarLcmDespesaEmCartorio before recording
 * the boleto history. Failed occurrences are collected and saved in one batch at the end, and the
 * error count is returned. Several helpers read shared instance state such as _tipoDeObjetoLcm,
 * _ehSap10OuSuperior, _empresasLocal and ChamadoPeloServico.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Copies each non-empty profit center of the return (slots 1 to 5) onto the matching cost
        /// center of the journal line. It adds one to the caller's counter per slot copied, so the
        /// caller can tell whether the line changed. For example, with only CentroDeLucro and
        /// CentroDeLucro3 set, the counter rises by 2. Null or empty slots leave the line's
        /// existing value untouched.
        /// </summary>
        private static void PreencherCentroDeCustoLancamentoLinha(RetornoCobranca retornoCobranca, LancamentoContabilLinha linha, ref int precisaAtualizar)
        {
            if (!string.IsNullOrEmpty(retornoCobranca.CentroDeLucro))
            {
                linha.CentroDeCusto = retornoCobranca.CentroDeLucro;
                precisaAtualizar++;
            }

            if (!string.IsNullOrEmpty(retornoCobranca.CentroDeLucro2))
            {
                linha.CentroDeCusto2 = retornoCobranca.CentroDeLucro2;
                precisaAtualizar++;
            }

            if (!string.IsNullOrEmpty(retornoCobranca.CentroDeLucro3))
            {
                linha.CentroDeCusto3 = retornoCobranca.CentroDeLucro3;
                precisaAtualizar++;
            }

            if (!string.IsNullOrEmpty(retornoCobranca.CentroDeLucro4))
            {
                linha.CentroDeCusto4 = retornoCobranca.CentroDeLucro4;
                precisaAtualizar++;
            }

            if (string.IsNullOrEmpty(retornoCobranca.CentroDeLucro5)) return;

            linha.CentroDeCusto5 = retornoCobranca.CentroDeLucro5;
            precisaAtualizar++;
        }

        /// <summary>
        /// Does nothing unless the return enables cost centers. It uses IsNullOrWhiteSpace, so
        /// whitespace-only profit centers are skipped here, while the journal-line version above
        /// would copy them.
        /// </summary>
        private void PreecheerCentroDeCustoDaNota(ContaReceber contaReceber, RetornoCobranca retornoCobranca)
        {
            if (!retornoCobranca.HabilitaCentroCusto) return;

            if (!string.IsNullOrWhiteSpace(retornoCobranca.CentroDeLucro)) contaReceber.CentroDeCusto = retornoCobranca.CentroDeLucro;
            if (!string.IsNullOrWhiteSpace(retornoCobranca.CentroDeLucro2)) contaReceber.CentroDeCusto2 = retornoCobranca.CentroDeLucro2;
            if (!string.IsNullOrWhiteSpace(retornoCobranca.CentroDeLucro3)) contaReceber.CentroDeCusto3 = retornoCobranca.CentroDeLucro3;
            if (!string.IsNullOrWhiteSpace(retornoCobranca.CentroDeLucro4)) contaReceber.CentroDeCusto4 = retornoCobranca.CentroDeLucro4;
            if (!string.IsNullOrWhiteSpace(retornoCobranca.CentroDeLucro5)) contaReceber.CentroDeCusto5 = retornoCobranca.CentroDeLucro5;
        }

        /// <summary>
        /// Picks the receivable's posting date from the contract's setting: the occurrence date, or
        /// the credit date when one is present. Unlike the document date below,
        /// DataOcorrenciaEDataCredito posts on the occurrence date.
        /// </summary>
        private DateTime ObterDataDeLancamentoContasReceber(RetornoCobrancaOcorrencia ocorrencia, ContratoBancario contratoBancario)
        {
            switch (contratoBancario.TipoDataBaixaRetornoEnum)
            {
                case TipoDataBaixaRetornoEnum.DataDaOcorrencia:
                    return ocorrencia.DataOcorrencia;
                case TipoDataBaixaRetornoEnum.DataDoCredito:
                case TipoDataBaixaRetornoEnum.DataCreditoEDataVencimento:
                    // A credit date that is null or DateTime.MinValue counts as missing and falls
                    // back to the occurrence date. For example, a null DataCredito returns
                    // DataOcorrencia.
                    return ocorrencia.DataCredito == DateTime.MinValue || ocorrencia.DataCredito == null ?
                        ocorrencia.DataOcorrencia :
                        ocorrencia.DataCredito.To<DateTime>();
                case TipoDataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return ocorrencia.DataOcorrencia;
            }
            // Any setting not matched by the switch also uses the occurrence date.
            return ocorrencia.DataOcorrencia;
        }

        /// <summary>
        /// Same choice as the posting date, except DataOcorrenciaEDataCredito also takes the credit
        /// date. For example, with an occurrence on the 10th and a credit on the 12th, the posting
        /// date is the 10th and the document date is the 12th.
        /// </summary>
        private DateTime ObterDataDoDocumentoContasReceber(RetornoCobrancaOcorrencia ocorrencia, ContratoBancario contratoBancario)
        {
            switch (contratoBancario.TipoDataBaixaRetornoEnum)
            {
                case TipoDataBaixaRetornoEnum.DataDaOcorrencia:
                    return ocorrencia.DataOcorrencia;
                case TipoDataBaixaRetornoEnum.DataDoCredito:
                case TipoDataBaixaRetornoEnum.DataCreditoEDataVencimento:
                    return ocorrencia.DataCredito == DateTime.MinValue || ocorrencia.DataCredito == null ?
                        ocorrencia.DataOcorrencia :
                        ocorrencia.DataCredito.To<DateTime>();
                case TipoDataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return ocorrencia.DataCredito == DateTime.MinValue || ocorrencia.DataCredito == null ?
                        ocorrencia.DataOcorrencia :
                        ocorrencia.DataCredito.To<DateTime>();
            }
            return ocorrencia.DataOcorrencia;
        }

        /// <summary>
        /// Due date for the receivable. DataCreditoEDataVencimento takes the boleto's own due date
        /// rather than the credit date. DataDoCredito uses the credit date, falling back to the
        /// occurrence date when it is null or MinValue.
        /// </summary>
        private DateTime ObterDataDeVencimentoContasReceber(
            RetornoCobrancaOcorrencia ocorrencia,
            ContratoBancario contratoBancario,
            BoletoDeCobranca boletoDeCobranca)
        {
            switch (contratoBancario.TipoDataBaixaRetornoEnum)
            {
                case TipoDataBaixaRetornoEnum.DataDaOcorrencia:
                    return ocorrencia.DataOcorrencia;
                case TipoDataBaixaRetornoEnum.DataDoCredito:
                    return ocorrencia.DataCredito == DateTime.MinValue || ocorrencia.DataCredito == null ?
                        ocorrencia.DataOcorrencia :
                        ocorrencia.DataCredito.To<DateTime>();
                case TipoDataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return ocorrencia.DataOcorrencia;
                case TipoDataBaixaRetornoEnum.DataCreditoEDataVencimento:
                    return boletoDeCobranca.DataVencimento;
            }
            return ocorrencia.DataOcorrencia;
        }

        /// <summary>
        /// For grouped boletos, returns the entries of the supplied list whose BoletoId equals the
        /// boleto's Codigo; the result can be empty. Otherwise it builds a single in-memory parcel
        /// from the boleto's own fields, so callers can handle both cases as a list.
        /// </summary>
        private List<BoletoDeCobrancaParcela> ObterParcelasDoBoleto(BoletoDeCobranca boletoDeCobranca, List<BoletoDeCobrancaParcela> parcelasBoletosAgrupados)
        {
            if (boletoDeCobranca.ParcelasAgrupadas)
                return parcelasBoletosAgrupados
                    .Where(b => b.BoletoId == boletoDeCobranca.Codigo)
                    .ToList();

            var parcela = new BoletoDeCobrancaParcela
            {
                Parcela = boletoDeCobranca.ParcelaId,
                DocumentoId = boletoDeCobranca.DocumentoId,
                ValorDoDesconto = boletoDeCobranca.DescontoFinanceiro,
                ValorDeJuros = boletoDeCobranca.JurosPorAtraso,
                SerialNota = boletoDeCobranca.SerialDaNf,
                TipoDocumento = boletoDeCobranca.TipoDeDocumento,
                ValorDoDocumento = boletoDeCobranca.ValorDocumento,
                ValorDaParcela = boletoDeCobranca.ValorDaParcela,
                ValorImpostoRetidoPagamento = boletoDeCobranca.ImpostoRetinoNoPagamento
            };

            return new List<BoletoDeCobrancaParcela> { parcela };
        }

        /// <summary>
        /// Builds the journal history text. Avulso boletos return an empty string at once, without
        /// falling back to historicoDoLancamento. Otherwise the contract's ObservacaoDoDiario
        /// template is filled with fields from the SAP document, the return and the boleto. If the
        /// result is blank, the given historicoDoLancamento is used. The text is then cut to the
        /// length limit for the SAP version in use.
        /// </summary>
        private string ObterHistoricoParaLancamento(
            string historicoDoLancamento,
            BoletoDeCobranca boletoDeCobranca,
            ContratoBancario contratoBancario,
            List<DocumentoDoSap> documentoDoSaps,
            RetornoCobranca retornoCobranca = null)
        {
            var historico = string.Empty;

            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso)
                return historico;

            // A null return is replaced by an empty instance, so the field extraction below always
            // receives an object.
            retornoCobranca = retornoCobranca ?? new RetornoCobranca();

            DocumentoDoSap documentoDoSap;

            // Only non-LCM, non-grouped boletos are looked up in the supplied documents, matching
            // both id and type; the lookup yields null when nothing matches. LCM or grouped
            // boletos get a document built from the boleto's own data.
            if (boletoDeCobranca.TipoDeDocumento != _tipoDeObjetoLcm && !boletoDeCobranca.ParcelasAgrupadas)
            {
                documentoDoSap = documentoDoSaps.FirstOrDefault(x => x.DocumentoId == boletoDeCobranca.DocumentoId &&
                                                               x.DocumentoTipo == boletoDeCobranca.TipoDeDocumento);
            }
            else
            {
                // A null partner name becomes a single space, and a blank or whitespace serial
                // becomes 0. A non-blank serial is parsed with Convert.ToInt32, which throws for
                // non-numeric text.
                documentoDoSap = new DocumentoDoSap
                {
                    ParceiroCodigo = boletoDeCobranca.ParceiroCodigo,
                    ParceiroNome = boletoDeCobranca.ParceiroNome ?? " ",
                    NumeroSerial = !string.IsNullOrEmpty(boletoDeCobranca.SerialDaNf?.Trim()) ?
                        Convert.ToInt32(boletoDeCobranca.SerialDaNf) :
                        0,
                    DocumentoId = boletoDeCobranca.DocumentoId
                };
            }

            var observacaoDoDiarioValida =
                contratoBancario.ObservacaoDoDiario ?? "";

            var campos = ObterCamposParaObservacaoNoDiario(documentoDoSap, retornoCobranca, boletoDeCobranca);

            // The stored template is first passed through the legacy-field conversion, so
            // templates written with older field names still resolve.
            var observacaoDoDiarioComCamposAtualizados = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(observacaoDoDiarioValida, null);

            historico = _todasAsTemplateDeString.ObterTemplateDaString(campos,
                observacaoDoDiarioComCamposAtualizados);

            if (string.IsNullOrWhiteSpace(historico))
                historico = historicoDoLancamento;

            var tamanhoDoHistorico =
                _ehSap10OuSuperior
                    ? TamanhoHistoricoSap10
                    : TamanhoHistoricoSap93;

            // On SAP 10 or later the text is trimmed before truncation. On older versions it is
            // truncated as-is, so leading spaces count toward the limit.
            return _ehSap10OuSuperior
                    ? historico.Trim().MaxLength(tamanhoDoHistorico)
                    : historico.MaxLength(tamanhoDoHistorico);
        }

        /// <summary>
        /// Uses the local company's branch when the boleto belongs to that same company, otherwise
        /// the branch of the boleto's company.
        /// </summary>
        private int ObterFilialId(EmpresaLocal empresaLocal, EmpresaLocal empresaDoBoleto)
        {
            return empresaLocal.Codigo == empresaDoBoleto.Codigo
                 ? empresaLocal.CodigoDaFilial
                 : empresaDoBoleto.CodigoDaFilial;
        }

        /// <summary>
        /// Resolves the project code. The general configuration is read on every call. Non-avulso
        /// boletos of the LCM type return an empty string, and unsupported document types throw
        /// through ValidaTipoDeDocumento. The code comes from the contract or from the matching SAP
        /// document, as configured. Any other origin setting leaves it empty.
        /// </summary>
        private string ObterCodigoDoProjeto(
            EmpresaLocal empresaLocalDoBoleto, 
            BoletoDeCobranca boletoDeCobranca, 
            ContratoBancario contratoBancario, 
            List<DocumentoDoSap> documentosDoSap,
            bool validaTaxLogon = true)
        {
            var configuracoesGerais = _servicoDeConfiguracoesGerais.Obter();
            var codigoDoProjeto = string.Empty;

            var boletoAvulso = boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso;

            if (!boletoAvulso)
            {
                if (!ValidaTipoDeDocumento((ObjetoDeDocumentoEnum)boletoDeCobranca.TipoDeDocumento))
                    return codigoDoProjeto;
            }

            switch (configuracoesGerais.ProjetoOrigemEnum)
            {
                case OrigemDoProjetoEnum.OrigemContrato:
                    codigoDoProjeto = contratoBancario.Projeto;
                    break;
                case OrigemDoProjetoEnum.OrigemParcela:
                    var documentoDoSap = documentosDoSap.FirstOrDefault(x =>
                        x.DocumentoId == boletoDeCobranca.DocumentoId 
                        && x.DocumentoTipo == boletoDeCobranca.TipoDeDocumento);

                    // Yields null when no SAP document matches the boleto's id and type.
                    codigoDoProjeto = documentoDoSap?.Projeto;
                    break;
            }

            // The TaxOne remapping below runs only when TaxLogon is enabled, the origin is the
            // parcel and the caller asked for validation; otherwise the code found above is
            // returned.
            if (!configuracoesGerais.UsarTaxLogon || configuracoesGerais.ProjetoOrigemEnum != OrigemDoProjetoEnum.OrigemParcela || !validaTaxLogon)
                return codigoDoProjeto;

            // Remaps the project to the first entity of the same Matriz. The first entity whose
            // Projeto equals the code gives the Matriz, and the first entity with that Matriz
            // gives the project. For example, if P2 belongs to Matriz M1 and the first M1 entity
            // has P1, the result is P1.
            var entidades = _todasAsTaxOneEntidade.ObterPor(empresaLocalDoBoleto.BancoDeDados);

            var idsDaMatriz =
                entidades.FirstOrDefault(e => e.Projeto == codigoDoProjeto)?
                    .Matriz;

            var projetos =
                entidades.FirstOrDefault(e => e.Matriz == idsDaMatriz);

            codigoDoProjeto = projetos?.Projeto;

            return codigoDoProjeto;
        }

        /// <summary>
        /// Returns false for the LCM object type, so callers skip project lookup for it. Because
        /// callers cast a raw int to the enum, any value can arrive, so values the enum does not
        /// define, and oNone, throw with the offending number.
        /// </summary>
        private bool ValidaTipoDeDocumento(ObjetoDeDocumentoEnum tipoDeDocumento)
        {
            if (tipoDeDocumento.To<int>() == _tipoDeObjetoLcm)
            {
                return false;
            }
            if (!Enum.IsDefined(typeof(ObjetoDeDocumentoEnum), tipoDeDocumento) ||
                         tipoDeDocumento == ObjetoDeDocumentoEnum.oNone)
                throw new Exception($"Existem boletos identificados com tipo de documento de origem [{ tipoDeDocumento.To<int>() }] incompatível com o Add-on!");

            return true;
        }

        /// <summary>
        /// Processes every other occurrence of the return and returns how many failed, or zero when
        /// there are none. Each occurrence runs in its own transaction, so one failure does not
        /// undo earlier ones. Failed occurrences are collected and saved together after the loop.
        /// When not called by the service, the first failure is rethrown and that final save is
        /// skipped.
        /// </summary>
        private int ProcessarOutrasOcorrencias(
            RetornoCobranca retornoCobranca,
            ContratoBancario contratoBancario,
            List<BoletoDeCobranca> boletosDasOcorrencias,
            Action<int, int, string> barraDeProgresso,
            IContaCorrenteCobranca contaCorrente = null)
        {
            var outrasOcorrencias = ObterListaDeOutrasOcorrenciasDoRetorno(retornoCobranca);
            var qtdDeErros = Zero;
            var qtdDeOcorrencias = Zero;

            if (!outrasOcorrencias.Any())
                return qtdDeErros;

            var mensagem = "Iniciando procedimento de geração de lançamentos bancarios!";
            barraDeProgresso ?.Invoke(qtdDeOcorrencias, outrasOcorrencias.Count, mensagem);

            var boletosIds = outrasOcorrencias.Select(b => b.BoletoId).ToList();
            // Narrows the candidate boletos once to those referenced by these occurrences, so the
            // loop searches a smaller list.
            var boletos = boletosDasOcorrencias.Where(b => boletosIds.Contains(b.Codigo)).ToList();
            var ocorrencisNaoProcessadas = new List<RetornoCobrancaOcorrencia>();

            // Above this count, progress is reported only every Nth occurrence: 500 in a 64-bit
            // process, 100 otherwise. For example, 1200 occurrences on 64-bit report at 500 and
            // 1000.
            var qtdDivisao =
                Environment.Is64BitProcess
                    ? 500
                    : 100;

            foreach (var ocorrencia in outrasOcorrencias)
            {
                ocorrencia.LogDoProcessamento = "";
                // The copy is taken after the log is cleared and before any processing. The row
                // saved on failure therefore holds the pre-processing values plus the exception
                // message, not the partial changes.
                var ocorrenciaAlterada = ocorrencia.Copy();

                // Complete is called only on the success paths; the catch path disposes the
                // transaction without calling Complete.
                using (var controleDeTransacao = _controleDeTransacao.Crie())
                    try
                    {
                        qtdDeOcorrencias++;

                        // Unidentified occurrences skip all boleto work but are still marked
                        // processed below.
                        if (ocorrencia.Identificado)
                        {
                            var boleto = boletos.FirstOrDefault(b => b.Codigo == ocorrencia.BoletoId);

                            if (outrasOcorrencias.Count > qtdDivisao)
                            {
                                if (qtdDeOcorrencias % qtdDivisao == 0)
                                {
                                    mensagem = $"Ocorrências Processadas {qtdDeOcorrencias} de {outrasOcorrencias.Count}";
                                    barraDeProgresso?.Invoke(qtdDeOcorrencias, outrasOcorrencias.Count, mensagem);
                                }
                            }
                            else
                            {
                                mensagem =
                                    $"Processando Ocorrência do Nosso Número [{boleto?.NossoNumero}]";

                                barraDeProgresso?.Invoke(qtdDeOcorrencias, outrasOcorrencias.Count, mensagem);

                            }

                            // With no matching boleto, the occurrence is marked as excluded with a
                            // divergence message, saved and committed, and the loop moves to the
                            // next occurrence.
                            if (boleto == null)
                            {
                                ocorrencia.StatusEnum = StatusDeBoletoEnum.CobrancaExcluida;
                                ocorrencia.Divergencia = $"Boleto de Código [{ocorrencia.BoletoId}] do parceiro [{ocorrencia.ParceiroCodigo} - {ocorrencia.ParceiroNome}] não foi encontrado!";
                                ocorrencia.Processado = true;
                                ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                                AtualizarOcorrencias(new List<RetornoCobrancaOcorrencia> { ocorrencia });
                                controleDeTransacao.Complete();
                                continue;
                            }

                            // The abatement is cleared on the in-memory boleto before the
                            // divergence check, so it is reset whether or not a divergence exists.
                            if (ocorrencia.CancelarAbatimento)
                            {
                                boleto.ValorDeAbatimento = 0;
                            }

                            // The boleto is changed and its history written only when the
                            // occurrence has no divergence. With a divergence, only the occurrence
                            // is marked processed.
                            if (string.IsNullOrEmpty(ocorrencia.Divergencia))
                            {
                                // Status is copied unless the occurrence is excluded, modality
                                // unless it is Indefinido, and situation unless it equals the "do
                                // not change" default or the boleto's situation was set manually.
                                if (ocorrencia.StatusEnum != StatusDeBoletoEnum.CobrancaExcluida)
                                    boleto.Status = ocorrencia.Status;

                                if (ocorrencia.ModalidadeEnum != ModalidadeDeBoletoEnum.Indefinido)
                                    boleto.ModalidadeEnum = ocorrencia.ModalidadeEnum;

                                if (ocorrencia.Situacao != _todasAsBoletoDeCobrancaSituacao.SituacaoPadraoNaoAlterar.Id && !boleto.SituacaoManual)
                                    boleto.Situacao = ocorrencia.Situacao;

                                // Bank-supplied data (nosso número, digitable line, Pix, due date,
                                // notary write-off) is refreshed only when the uppercased layout
                                // name lacks SufixoLayoutDebito. The status must also not be
                                // settled, settled by protest or excluded.
                                var devePreenchereComDadosDenosso = !contratoBancario.LayoutDeRetorno.ToUpper()
                                                                        .Contains(SufixoLayoutDebito)
                                        && ocorrencia.StatusEnum != StatusDeBoletoEnum.Baixado
                                        && ocorrencia.StatusEnum != StatusDeBoletoEnum.BaixadaPorProtesto
                                        && ocorrencia.StatusEnum != StatusDeBoletoEnum.CobrancaExcluida;

                                if (devePreenchereComDadosDenosso)
                                {
                                    AtualizaNossoNumeroNoBoletoSeNecessario(contratoBancario, ocorrencia, boleto);
                                    AtualizaNossoNumeroCorrespondenteNoBoletoSeNecessario(ocorrencia, boleto);
                                    AtualizaLinhaDigitavelNoBoletoSeNecessario(contratoBancario, boleto, contaCorrente, ocorrencia);
                                    AtualizaDadosPixSeNecessario(ocorrencia, boleto);
                                    AtualizaDataVencimentoNoBoletoSeNecessario(contratoBancario, ocorrencia, boleto);
                                    AtualizaBaixaEmCartorioNoBoletoSeNecessario(ocorrencia, boleto);
                                }

                                var descricaoOriginalDativaDaOcorrencia = $"Processamento do Retorno Nº {retornoCobranca.Codigo}";

                                // For the notary status, the history uses the occurrence
                                // description, and a notary expense journal entry is posted. Its
                                // code is stored on the occurrence and then copied to the boleto
                                // before the history call, which receives true and 30 instead of
                                // false and 0.
                                if (ocorrencia.StatusEnum == StatusDeBoletoEnum.BoletoEmCartorio)
                                {
                                    var empresaLocal =
                                        _empresasLocal.FirstOrDefault(f => f.Codigo == boleto.EmpresaId);

                                    descricaoOriginalDativaDaOcorrencia = ObterDescricaoDaOcorrencia(ocorrencia);
                                    var codigoLcm = PrepararEGravarLcmDespesaEmCartorio(empresaLocal, ocorrencia, contratoBancario, descricaoOriginalDativaDaOcorrencia);
                                    ocorrencia.CodigoLcmDespesasCartorio = codigoLcm;
                                    AtualizaCodigoLcmCartorioNoBoletoSeNecessario(ocorrencia, boleto);
                                    GravarHistoricoDoBoletoEAtualizarBoleto(boleto, descricaoOriginalDativaDaOcorrencia, ObterDescricaoDaOcorrencia(ocorrencia), true, 30);
                                }
                                else
                                {
                                    GravarHistoricoDoBoletoEAtualizarBoleto(boleto, descricaoOriginalDativaDaOcorrencia, ObterDescricaoDaOcorrencia(ocorrencia), false, 0);
                                }
                            }
                        }

                        // Reached by unidentified occurrences and by identified ones with a
                        // boleto, whether or not they had a divergence.
                        ocorrencia.Processado = true;
                        _todosOsRetornoCobrancaOcorrencia.Atualizar(new List<RetornoCobrancaOcorrencia> { ocorrencia });

                        controleDeTransacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        // The message goes on the copy, not on the live occurrence. Under the
                        // service the loop continues with the next occurrence; otherwise the
                        // exception propagates after the transaction is disposed.
                        ocorrenciaAlterada.LogDoProcessamento = ex.Message;
                        qtdDeErros++;
                        ocorrencisNaoProcessadas.Add(ocorrenciaAlterada);

                        if (!ChamadoPeloServico)
                            throw;
                    }
            }

            // Saves all failed occurrences in one call after the loop.
            _todosOsRetornoCobrancaOcorrencia.Atualizar(ocorrencisNaoProcessadas);
            return qtdDeErros;
        }

        /// <summary>
        /// Builds a two-line journal entry for the notary fee (TaxaBancaria), with due and
        /// reference dates equal to the posting date from ObterDataLancamentoContabil. One mode
        /// debits the partner and credits the notary account. The other moves the fee between the
        /// bank and notary accounts, with the direction set by CreditarCustaComCartorio. Any other
        /// mode adds no lines. The entry is saved under the contract's company and its code is
        /// returned.
        /// </summary>
        private int PrepararEGravarLcmDespesaEmCartorio(EmpresaLocal empresaLocal, RetornoCobrancaOcorrencia ocorrencia, ContratoBancario contratoBancario, string historico)
        {
            var lancamentoContabil = new LancamentoContabil
            {
                DataLancamento = ObterDataLancamentoContabil(ocorrencia)
            };

            lancamentoContabil.DataVencimento = lancamentoContabil.DataLancamento;
            lancamentoContabil.DataReferencia = lancamentoContabil.DataLancamento;

            switch (contratoBancario.TipoContabilizacaoDespesaCartorioEnum)
            {
                case TipoContabilizacaoDespesaCartorioEnum.LancarDespesaCartorioContaCartorioEParceiro:
                    lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                    {
                        DataVencimento = lancamentoContabil.DataVencimento,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        DataReferencia = lancamentoContabil.DataReferencia,
                        ParceiroCodigo = ocorrencia.ParceiroCodigo,
                        ValorDebito = ocorrencia.TaxaBancaria,
                        FilialId = empresaLocal.CodigoDaFilial,
                        Historico = historico
                    });

                    lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                    {
                        DataVencimento = lancamentoContabil.DataVencimento,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        DataReferencia = lancamentoContabil.DataReferencia,
                        ContaContabil = contratoBancario.ContaContabilBaixaCartorio,
                        ValorCredito = ocorrencia.TaxaBancaria,
                        FilialId = empresaLocal.CodigoDaFilial,
                        Historico = historico
                    });
                    break;
                case TipoContabilizacaoDespesaCartorioEnum.LancarDespesaCartorioContaCartorioEContaBanco:
                    // When CreditarCustaComCartorio is true, the bank account is debited and the
                    // notary account credited; when false, the accounts swap.
                    var contaContabilDebito = contratoBancario.CreditarCustaComCartorio ? contratoBancario.ContaContabil : contratoBancario.ContaContabilBaixaCartorio;
                    var contaContabilCredito = contratoBancario.CreditarCustaComCartorio ? contratoBancario.ContaContabilBaixaCartorio : contratoBancario.ContaContabil;

                    lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                    {
                        DataVencimento = lancamentoContabil.DataVencimento,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        DataReferencia = lancamentoContabil.DataReferencia,
                        ContaContabil = contaContabilDebito,
                        ValorDebito = ocorrencia.TaxaBancaria,
                        FilialId = empresaLocal.CodigoDaFilial,
                        Historico = historico,
                    });

                    lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                    {
                        DataVencimento = lancamentoContabil.DataVencimento,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        DataReferencia = lancamentoContabil.DataReferencia,
                        ContaContabil = contaContabilCredito,
                        ValorCredito = ocorrencia.TaxaBancaria,
                        FilialId = empresaLocal.CodigoDaFilial,
                        Historico = historico,
                    });
                    break;
            }

            return _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil, contratoBancario.EmpresaLocal);
        }

        /// <summary>
        /// Returns "description - name", each part trimmed, or only the trimmed name when the
        /// description is null or empty. For example, description "X " and name " Y" give "X - Y".
        /// </summary>
        private string ObterDescricaoDaOcorrencia(RetornoCobrancaOcorrencia ocorrencia)
        {
            return string.IsNullOrEmpty(ocorrencia.OcorrenciaDescricao)
                ? ocorrencia.OcorrenciaNome.Trim()
                : ocorrencia.OcorrenciaDescricao.Trim() + " - " + ocorrencia.OcorrenciaNome.Trim();
        }
    }
}
