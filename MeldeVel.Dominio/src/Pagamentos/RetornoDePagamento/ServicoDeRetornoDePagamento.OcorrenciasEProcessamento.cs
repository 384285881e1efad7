/*
 * Imports bank payment-return files for payment contracts and then matches their occurrences to
 * boletos or inter-account transfers. ProcessarRetornoAutomatico picks one contract or all of
 * them, scans each contract's return folder and hands every file to Aberto. Aberto parses the file
 * through the shared _contaCorrente field, checks its bank and occurrence codes, and stores a
 * return header plus one occurrence per payment line inside a single transaction. The two
 * AtualizaOcorrencia methods group stored occurrences by Documento, keep the first or last one per
 * group according to the bank configuration, and push identification data onto the rest through
 * AtualizarDadosOcorrenciaDuplicada. Processar requires every return to be Validado and then
 * handles them in ascending Codigo order.
 */
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        /// <summary>
        /// Updates the occurrence objects in place; nothing is saved here. Occurrences whose boleto
        /// is not found are flagged and skipped, while a found boleto with a missing or incomplete
        /// occurrence configuration throws and aborts the whole batch.
        /// </summary>
        private void AtualizaOcorrenciaDeRetornoDeBoleto(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno,
              List<OcorrenciaDeRetorno> configuracoesDaOcorrencia, ContratoBancarioDePagamento contrato, ConfiguracaoDeBanco configuracaoDeBanco)
        {
            #region[ Atualizar Ocorrências de Boleto ]
            // Documents starting with TEC or TPC are left out of boleto matching. Null or empty
            // documents are dropped too, but whitespace-only ones pass this filter.
            var ocorrenciasBoleto = ocorrenciasDoRetorno
                                  .Where(x => !string.IsNullOrEmpty(x.Documento) && !x.Documento.StartsWith("TEC") && !x.Documento.StartsWith("TPC")).ToList();

            // Keys for every candidate are built in one pass so the boletos can be fetched in a
            // single ObterPor call. This call also rewrites whitespace-only Documento values to
            // "0" on these same objects, so such occurrences end up grouped under "0" below.
            var listaDeChavesDeBoletos = ObterListaDeChavesDeBoletos(contrato, ocorrenciasBoleto);

            // The contract filter stops a boleto with the same key under another contract from
            // matching. Where is deferred, so the filter runs again on each FirstOrDefault lookup
            // inside the loop.
            var boletosDoPagamento = _servicoDePagamento
                                        .ObterPor(listaDeChavesDeBoletos)
                                        .Where(x => x.CodigoDoContrato == contrato.Codigo);

            // Every group holds all occurrences that share a document. One of them becomes the
            // valid occurrence and the others are treated as duplicates.
            var ocorrenciasAgrupadas = ocorrenciasBoleto.GroupBy(c => c.Documento);

            foreach (var ocorrenciaAgrupada in ocorrenciasAgrupadas)
            {
                List<OcorrenciaDoRetornoDeOrdemDePagamento> outrasOcorrencias = ocorrenciaAgrupada.ToList();

                //Se no ConfigDoBanco selecionar a opção EUA a Priemera, pega a primeira senão pega a ultima Ocorrencia como valida.
                var ocorrencia = configuracaoDeBanco.MultiplasOcorrencias == MeldeVel.Dominio.Pagamentos.Bancos
                                .TiposDeMultiplasOcorrencias.UsarAPrimeiraOcorrencia ?
                                outrasOcorrencias.FirstOrDefault() :
                                outrasOcorrencias.LastOrDefault();
                if (ocorrencia is null) continue;

                // The configuration is looked up before the boleto, but it is only checked for
                // null after a boleto has matched. An unknown code on an unmatched document
                // therefore never throws.
                var configuracao = ObterOcorrenciaDeRetorno(configuracoesDaOcorrencia, ocorrencia.Ocorrencia.Trim(), configuracaoDeBanco.MultiplasOcorrencias);

                ocorrencia.Documento = string.IsNullOrWhiteSpace(ocorrencia.Documento) ? (decimal.Zero).ToString("0") : ocorrencia.Documento;

                var chaveDoBoleto = 0L;
                // The contract prefix is removed in uppercase everywhere it appears, not just at
                // the start. For example, prefix "bl" turns "BL00123" into "00123". The rule must
                // stay identical to ObterListaDeChavesDeBoletos, or the computed key will not be
                // among the fetched boletos.
                var nrDocumento = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? ocorrencia.Documento :
                                      ocorrencia.Documento?.ToUpper().Replace(contrato.PrefixoNrDocumento?.ToUpper().Trim() ?? string.Empty, "");
                string traducaoDaChave;

                // Only all-digit documents produce a key. Any other document leaves chaveDoBoleto
                // at 0, so it can match only a boleto whose BoeKey is 0.
                if (ExtensoesDeString.EhSomenteNumeros(nrDocumento))
                {
                    // Leading zeros are stripped before counting. When more than NumeroQuinze
                    // significant digits remain, only the first NumeroQuinze of them form the key.
                    // Shorter values are converted as they are, so "000123" becomes 123.
                    chaveDoBoleto = nrDocumento?.TrimStart('0').Length > NumeroQuinze
                                    ? ConvertExtentions.To<long>(nrDocumento.TrimStart('0').Substring(0, NumeroQuinze))
                                    : ConvertExtentions.To<long>(nrDocumento);
                    traducaoDaChave = chaveDoBoleto.ToString();
                }
                else
                {
                    // For non-numeric documents the message shows the original document in
                    // uppercase with trailing spaces removed, instead of a numeric key.
                    traducaoDaChave = ocorrencia.Documento?.ToUpper().TrimEnd();
                }

                var boletoDoPagamento = boletosDoPagamento.FirstOrDefault(x => x.BoeKey == chaveDoBoleto);

                // An unmatched occurrence is marked unidentified and invalid. Its duplicates in
                // the group are left untouched, because the loop continues before they are
                // updated.
                if (boletoDoPagamento is null)
                {
                    ocorrencia.Observacao = $"Boleto de Chave [ {traducaoDaChave} ] não identificado!";
                    ocorrencia.Identificado = false;
                    ocorrencia.Validado = false;

                    continue;
                }
                // Throwing here stops processing of every remaining group, and the exception
                // propagates to the caller.
                if (configuracao is null)
                    throw new Exception($"Não foi encontrado ocorrência configurada para o código [{ocorrencia.Ocorrencia}], entre em Configuração " +
                                         $"de Dados Bancários e inclua a ocorrência para o banco do contrato.");
                // A SituacaoDoBoleto of zero counts as a configured code with no target situation,
                // which is rejected.
                if (configuracao.SituacaoDoBoleto == decimal.Zero)
                {
                    throw new Exception($"Ocorrencia [{ocorrencia.Ocorrencia.Trim()} - {configuracao.Descricao}] sem configuraçao de situação ");
                }

                // The matched boleto's key, number, partner and branch are copied onto the
                // occurrence before any situation checks run.
                ocorrencia.Boleto = boletoDoPagamento.BoeKey;
                ocorrencia.NumeroDoBoleto = boletoDoPagamento.BoeNum;
                ocorrencia.ParceiroCodigo = boletoDoPagamento.CardCode;
                ocorrencia.ParceiroNome = boletoDoPagamento.CardName;
                ocorrencia.CodigoDaFilial = boletoDoPagamento.CodigoDaFilial;

                // The payable code is filled in only while the parameter
                // NaoUtilizarFuncionalidadeBoletosSap is false.
                if (!_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap) ocorrencia.CodigoContasAPagar = boletoDoPagamento.PmntNum;

                ocorrencia.Identificado = true;

                ocorrencia.Validado = true;


                // The occurrence's Situacao still holds the value set on import, which is the
                // configured SituacaoDoBoleto. A reversal against a cancelled boleto keeps
                // Identificado and Validado true but skips the status update and duplicate
                // handling.
                if (ocorrencia.Situacao == (int)BoletoSituacao.Estorno &&
                        boletoDoPagamento.SituacaoDoBoleto == (int)BoletoSituacao.Cancelado)
                {
                    ocorrencia.Observacao = $@"{BoletoSituacao.Estorno} não permitido para pagamentos com situação [{BoletoSituacao.Cancelado}]";
                    continue;
                }

                // Because && binds tighter than ||, this means: the boleto is Gerado and Agendado
                // or Rejeitado, or the incoming situation is Estorno or Antecipado, or the boleto
                // is in Custodia. For example, a Gerado boleto that is already Liquidado is
                // accepted only for an Estorno or Antecipado occurrence.
                if (boletoDoPagamento.BoeStatusEnum == BoletoStatus.Gerado && (boletoDoPagamento.SituacaoDoBoleto == (int)BoletoSituacao.Agendado || boletoDoPagamento.SituacaoDoBoleto == (int)BoletoSituacao.Rejeitado)
                        || ocorrencia.Situacao == (int)BoletoSituacao.Estorno || ocorrencia.Situacao == (int)BoletoSituacao.Antecipado || boletoDoPagamento.SituacaoDoBoleto == (int)BoletoSituacao.Custodia)
                {
                    // On acceptance, Status records the boleto's previous situation and Situacao
                    // the configured target. Pago follows only from a Liquidado target.
                    ocorrencia.Status = boletoDoPagamento.SituacaoDoBoleto;
                    ocorrencia.Situacao = Convert.ToInt32(configuracao.Situacao);
                    ocorrencia.DescricaoDaOcorrencia = configuracao.Descricao;
                    //Só muda para pago se o situação for baixa
                    ocorrencia.Pago = ocorrencia.Situacao == (int)BoletoSituacao.Liquidado;
                }
                else
                {
                    // On rejection, Status comes from the boleto's BoeStatus letter, Situacao is
                    // still set from the configuration, and Validado stays true. Only the
                    // observation records the refusal.
                    ocorrencia.Status = ObterSituacaoPorStatus(boletoDoPagamento);
                    ocorrencia.Situacao = Convert.ToInt32(configuracao.Situacao);
                    ocorrencia.Observacao = $@"{ObterDescricaoDaSituacaoParaRetorno(configuracao.Situacao)} não permitido(a) para Boleto com situação [{(BoletoSituacao)boletoDoPagamento.SituacaoDoBoleto}]!";
                }

                // This comparison is true for groups of two or more.
                if (outrasOcorrencias.Count > decimal.One) AtualizarDadosOcorrenciaDuplicada(outrasOcorrencias, configuracoesDaOcorrencia, ocorrencia);

                // This runs after the duplicates are updated and overwrites any earlier
                // observation on the chosen occurrence. It fires only for a Liquidado situation
                // whose paid amount differs from BoeSum.
                if (ocorrencia.ValorPago != boletoDoPagamento.BoeSum && ocorrencia.Situacao == (int)BoletoSituacao.Liquidado)
                {
                    ocorrencia.Observacao = $@"Divergência de valores: valor do boleto [ R$ {boletoDoPagamento.BoeSum} ], valor pago [ R$ {ocorrencia.ValorPago} ]";
                }
            }
            #endregion
        }

        /// <summary>
        /// Every group member whose Codigo differs from the chosen one is marked invalid and
        /// receives its identification fields, status and the duplicate observation. Its Situacao
        /// comes from its own occurrence code.
        /// </summary>
        private void AtualizarDadosOcorrenciaDuplicada(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaOcc, List<OcorrenciaDeRetorno> configuracaoDeRetorno, OcorrenciaDoRetornoDeOrdemDePagamento occ)
        {
            listaOcc.Where(c => c.Codigo != occ.Codigo).ToList().ForEach(
                    delegate (OcorrenciaDoRetornoDeOrdemDePagamento o)
                    {
                        o.Validado = false;
                        o.Identificado = occ.Identificado;
                        o.ParceiroCodigo = occ.ParceiroCodigo;
                        o.ParceiroNome = occ.ParceiroNome;
                        o.CodigoDaFilial = occ.CodigoDaFilial;
                        o.TecId = occ.TecId;
                        o.NumeroDoBoleto = occ.NumeroDoBoleto;
                        o.ContratoOrigem = occ.ContratoOrigem;
                        o.Observacao = "Duplicidade de ocorrências no retorno";
                        o.NrTransferencia = occ.NrTransferencia;
                        o.CodigoDaFilial = occ.CodigoDaFilial;
                        o.Status = occ.Status;
                        // The code is compared without Trim here, unlike the lookup made for the
                        // chosen occurrence. When no configuration matches, ?. yields null and
                        // Convert.ToInt32 turns it into 0.
                        o.Situacao = Convert.ToInt32(configuracaoDeRetorno.FirstOrDefault(c => c.Codigo == o.Ocorrencia)?.Situacao);
                    });
        }

        /// <summary>
        /// Builds the boleto keys with the same prefix, digits-only and truncation rules as the
        /// matching loop. Non-numeric documents add no key, and repeated documents add repeated
        /// keys.
        /// </summary>
        private static List<long> ObterListaDeChavesDeBoletos(ContratoBancarioDePagamento contrato,
               List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasBoleto)
        {
            List<long> listaDeChavesDeBoletos = new List<long>();
            ocorrenciasBoleto.ForEach(x =>
            {
                // This mutates the shared occurrence, so the later grouping and matching see "0"
                // instead of blanks.
                if (string.IsNullOrWhiteSpace(x.Documento)) x.Documento = (decimal.Zero).ToString("0");

                var numeroDocumento = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? x.Documento :
                                      x.Documento?.ToUpper().Replace(contrato.PrefixoNrDocumento?.ToUpper().Trim() ?? string.Empty, "");

                if (!ExtensoesDeString.EhSomenteNumeros(numeroDocumento)) return;

                if (numeroDocumento?.TrimStart('0').Length > NumeroQuinze)
                {
                    numeroDocumento = numeroDocumento.TrimStart('0').Substring(0, NumeroQuinze);
                }

                var chaveDoBoleto = ConvertExtentions.To<long>(numeroDocumento);
                listaDeChavesDeBoletos.Add(chaveDoBoleto);
            });

            return listaDeChavesDeBoletos;
        }


        /// <summary>
        /// Matches TEC occurrences to inter-account transfers. Unlike the boleto path, it applies
        /// no contract filter and makes one repository lookup per document group.
        /// </summary>
        private void AtualizaOcorrenciaDeRetornoDeTransferenciaEntreContas(
                List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno,
                List<OcorrenciaDeRetorno> configuracoesDaOcorrencia,

                ConfiguracaoDeBanco configuracaoDeBanco)
        {
            #region[ Atualizar Ocorrências de TEC ]
            // Only documents that start with TEC are handled here.
            var ocorrenciasTEC = ocorrenciasDoRetorno.Where(x => !string.IsNullOrEmpty(x.Documento) && x.Documento.StartsWith("TEC"));


            var ocorrenciasTecAgrupadas = ocorrenciasTEC.GroupBy(c => c.Documento);

            foreach (var ocorrenciaAgrupada in ocorrenciasTecAgrupadas)
            {
                List<OcorrenciaDoRetornoDeOrdemDePagamento> outrasOcorrencias = ocorrenciaAgrupada.ToList();

                //Se no ConfigDoBanco selecionar a opção EUA a Priemera, pega a primeira senão pega a ultima Ocorrencia como valida.
                var ocorrencia = configuracaoDeBanco.MultiplasOcorrencias == Dominio.Pagamentos
                                 .Bancos.TiposDeMultiplasOcorrencias.UsarAPrimeiraOcorrencia ?
                                 outrasOcorrencias.FirstOrDefault() :
                                 outrasOcorrencias.LastOrDefault();
                if (ocorrencia is null) continue;

                var configuracao = ObterOcorrenciaDeRetorno(
                    configuracoesDaOcorrencia,
                    ocorrencia.Ocorrencia.Trim(), configuracaoDeBanco.MultiplasOcorrencias);

                ocorrencia.Documento = string.IsNullOrWhiteSpace(ocorrencia.Documento) ? (decimal.Zero).ToString("0") : ocorrencia.Documento;

                var chaveDoBoleto = 0L;
                // Every "TEC" substring is removed. For example, "TEC000045" becomes "000045",
                // which converts to key 45 and message text "45". A non-numeric remainder keeps
                // key 0 and appears in the message as it is.
                var traducaoDaChave = ocorrencia.Documento.Replace("TEC", "");

                if (ExtensoesDeString.EhSomenteNumeros(traducaoDaChave))
                {
                    chaveDoBoleto = ConvertExtentions.To<long>(traducaoDaChave);
                    traducaoDaChave = chaveDoBoleto.ToString();
                }

                var tecDoPagamento = _todasTransferenciaEntreConta.ObterPor(chaveDoBoleto);

                // An unmatched transfer is marked unidentified, but unlike the boleto path its
                // Validado value is left as it was, and its duplicates are not touched.
                if (tecDoPagamento is null)
                {
                    ocorrencia.Observacao = $"Transferencia entre contas de Chave [ {traducaoDaChave} ] não identificado!";
                    ocorrencia.Identificado = false;

                    continue;
                }
                // The observation is cleared once the transfer matches, so only the checks below
                // can set one.
                ocorrencia.Observacao = string.Empty;

                ocorrencia.Identificado = true;
                ocorrencia.Validado = true;

                // Configuration errors are raised only after a transfer has matched, and they
                // abort the remaining groups.
                if (configuracao is null)
                    throw new Exception($"Não foi encontrado ocorrência configurada para o código [{ocorrencia.Ocorrencia}], entre em Configuração " +
                                         $"de Dados Bancários e inclua a ocorrência para o banco do contrato.");
                if (configuracao.SituacaoDoBoleto == decimal.Zero)
                {
                    throw new Exception($"Ocorrencia [{ocorrencia.Ocorrencia.Trim()} - {configuracao.Descricao}] sem configuraçao de situação ");
                }

                // The branch code is taken from the contract found by the transfer's
                // ContratoOrigem.
                var destino = _todosOsContratos.ObterPor(tecDoPagamento.ContratoOrigem);

                ocorrencia.TecId = tecDoPagamento.Id;
                ocorrencia.ContratoOrigem = tecDoPagamento.ContratoOrigem;
                ocorrencia.ContratoDestino = tecDoPagamento.ContratoDestino;
                ocorrencia.NrTransferencia = tecDoPagamento.NrTransferencia;
                ocorrencia.CodigoDaFilial = destino.CodigoDaFilial;
                ocorrencia.Identificado = true;

                #region[ Validate ]

                ocorrencia.Validado = true;

                // Only a Gerado transfer that is Agendado or Rejeitado accepts the occurrence.
                // There are no Estorno, Antecipado or Custodia exceptions here.
                if (tecDoPagamento.StatusEnum == BoletoStatus.Gerado && (tecDoPagamento.Situacao == (int)BoletoSituacao.Agendado || tecDoPagamento.Situacao == (int)BoletoSituacao.Rejeitado))
                {
                    ocorrencia.Status = tecDoPagamento.Situacao;
                    ocorrencia.Situacao = Convert.ToInt32(configuracao.Situacao);
                    ocorrencia.DescricaoDaOcorrencia = configuracao.Descricao;
                    //Só muda para pago se o situação for baixa
                    ocorrencia.Pago = ocorrencia.Situacao == (int)BoletoSituacao.Liquidada;
                }
                else
                {
                    // In both branches Status keeps the transfer's own stored situation, and
                    // Situacao takes the configured target.
                    ocorrencia.Status = tecDoPagamento.Situacao;
                    ocorrencia.Situacao = Convert.ToInt32(configuracao.Situacao);
                    ocorrencia.Observacao = $@"{ObterDescricaoDaSituacaoParaRetorno(configuracao.Situacao)} não permitido(a) para Boleto com situação [{(BoletoSituacao)ocorrencia.Situacao}]!";
                }
                #endregion[ Validate ]

                // Duplicates in the same document group receive the chosen occurrence's transfer
                // data and are marked invalid.
                if (outrasOcorrencias.Count > decimal.One) AtualizarDadosOcorrenciaDuplicada(outrasOcorrencias, configuracoesDaOcorrencia, ocorrencia);
            }
            #endregion
        }

        /// <summary>
        /// Maps the boleto's status letter: "P" gives Liquidado and "C" gives Cancelado. Any other
        /// letter, including "G", keeps the boleto's stored situation.
        /// </summary>
        private int ObterSituacaoPorStatus(Boleto boletoDoPagamento)
        {
            switch (boletoDoPagamento.BoeStatus)
            {
                case "P":
                    return (int)BoletoSituacao.Liquidado;
                case "C":
                    return (int)BoletoSituacao.Cancelado;
                case "G":
                    return boletoDoPagamento.SituacaoDoBoleto;
                default:
                    return boletoDoPagamento.SituacaoDoBoleto;
            }
        }

        /// <summary>
        /// Produces the Portuguese action name used in rejection messages. Any situation not listed
        /// here falls back to "Nenhuma".
        /// </summary>
        private static string ObterDescricaoDaSituacaoParaRetorno(BoletoSituacao situacaoDoBoleto)
        {
            return situacaoDoBoleto switch
            {
                BoletoSituacao.Agendado => "Agendamento",
                BoletoSituacao.Rejeitado => "Rejeição",
                BoletoSituacao.Liquidado => "Liquidação",
                BoletoSituacao.Cancelado => "Cancelamento",
                BoletoSituacao.Estorno => "Estorno",
                _ => "Nenhuma"
            };
        }

        /// <summary>
        /// A null contract, or one with Codigo zero, means every contract from _servicoDoContrato
        /// is processed.
        /// </summary>
        public void ProcessarRetornoAutomatico(ContratoBancarioDePagamento contratoBancario = null, Action<string, object> logDeErro = null)
        {
            var contratosBancariosDePagamento = contratoBancario is null || contratoBancario.Codigo == decimal.Zero
                ? new List<ContratoBancarioDePagamento>()
                : new List<ContratoBancarioDePagamento> { contratoBancario };

            if (!contratosBancariosDePagamento.Any())
            {
                contratosBancariosDePagamento = _servicoDoContrato.ObterTodos();
            }

            // Throws when there is no contract at all to scan.
            if (!contratosBancariosDePagamento.Any()) throw new Exception($"Nenhum contrato bancario selecionado para processamento de retorno de pagamento");

            foreach (var contratoBancarioDePagamento in contratosBancariosDePagamento)
            {
                // Each contract is scanned with its own return directory and file filter.
                var arquivos = _servicoDeInfraArquivo.BuscarArquivos(contratoBancarioDePagamento.DiretorioPadraoDoDeRetorno,
                                                              contratoBancarioDePagamento.FiltroParaArquivoDeRetorno);
                foreach (var arquivo in arquivos)
                {
                    // Each file is handled on its own. On success it moves to the imported folder;
                    // on failure it moves to the error folder and is logged. The exception is
                    // rethrown unless ChamadoPeloServico is set, so outside the service the first
                    // bad file stops every remaining file and contract.
                    try
                    {
                        // Aberto commits its own transaction before the move. A failure while
                        // moving still lands in the catch and sends the file to the error folder.
                        Aberto(contratoBancarioDePagamento, arquivo);

                        _servicoDeInfraArquivo.MoverParaImportados(arquivo);
                    }
                    catch (Exception ex)
                    {
                        _servicoDeInfraArquivo.MoverParaErros(arquivo);

                        logDeErro?.Invoke($"Erro: Não foi possivel processar o arquivo [{Path.GetFileName(arquivo)}], motivo {ex.Message}", ex);

                        if (!ChamadoPeloServico) throw;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the returns back to Validado with the error flag set and one more attempt counted.
        /// Each return is saved separately.
        /// </summary>
        public void AtualizarStatusRetornoComoErroNoProcessamento(List<RetornoDeOrdemDePagamento> retornos)
        {
            retornos.ForEach(r =>
            {
                r.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Validado;
                r.ErroDeProcessamento = true;
                r.NrTentativaProcessamento++;
                r.UsuarioProcesso = ObterUsuarioDoProcesso();

                _todosOsRetornoDePagamento.Atualizar(r);
            });
        }

        /// <summary>
        /// Same as the processing-error update, except the status goes back to Aberto, which
        /// Processar will refuse.
        /// </summary>
        public void AtualizarStatusRetornoComoErroNaValidacao(List<RetornoDeOrdemDePagamento> retornos)
        {
            retornos.ForEach(r =>
            {
                r.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Aberto;
                r.ErroDeProcessamento = true;
                r.NrTentativaProcessamento++;
                r.UsuarioProcesso = ObterUsuarioDoProcesso();

                _todosOsRetornoDePagamento.Atualizar(r);
            });
        }
        /// <summary>
        /// Imports one file for one contract. Complete is called only at the end, so any exception
        /// on the way, such as a bank mismatch or an unknown occurrence code, skips the commit of
        /// the header and its occurrences.
        /// </summary>
        public void Aberto(ContratoBancarioDePagamento contrato, string fileName)
        {
            if (contrato == null || contrato.Codigo == decimal.Zero) throw new Exception($"Não existe contrato selecionado!");

            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                var fileInfo = new FileInfo(fileName);
                // The file hash is used both in the existence check and when the return header is
                // built.
                var hash = _servicoDeInfraArquivo.ObterHashCodeDoArquivo(fileName);

                ValidaSeExisteRetornoParaArquivo(fileInfo, contrato, hash);

                // _contaCorrente is a field that each call overwrites. Its payment list reflects
                // the file that was read last.
                _contaCorrente = ObterInstanciaContaCorrente(contrato);
                _contaCorrente.LeiaArquivoDeRetornoDePagamento(fileName);

                // Both codes are parsed as integers, so "001" and "1" compare equal. A non-numeric
                // code throws and aborts the import.
                var codigoDoBancoDoArquivo = int.Parse(_contaCorrente.NumeroDaConta.CodigoDoBanco);
                var codigoDoBancoDoContrato = int.Parse(contrato.CodigoDoBanco);

                if (!codigoDoBancoDoArquivo.Equals(codigoDoBancoDoContrato)) throw new Exception(
                    $"O arquivo [{fileName}] não se refere ao banco [{codigoDoBancoDoContrato}] do contrato [{contrato.DescricaoComContaEBanco}] selecionado, " +
                    $"verifique o contrato selecionado");

                // Only occurrence configurations for the contract's bank and its return layout are
                // used.
                var configuracoesDaOcorrencia = _todasAsOcorrenciasDeRetorno.ObterPor(contrato.CodigoDoBanco)
                             .Where(x => x.Layout == contrato.CodigoDoLayoutDeRetorno).ToList();

                var retorno = InstanciaRetornoDePagamento(contrato, fileInfo, hash);
                // The header is inserted first because its key links every occurrence created
                // below.
                var chaveRetornoDePagamento = _todosOsRetornoDePagamento.Incluir(retorno);

                var ocorrenciasDoRetorno = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();
                foreach (var pagamento in _contaCorrente.ListaDePagamentos)
                {
                    // The payment form is stored only when the contract groups settlements by
                    // payment type; otherwise it is 0.
                    EnumFormaDePagamento formaDePagamento = contrato.AgrupaBaixaTipoPag ? pagamento.FormaDePagamento : 0;

                    foreach (var ocorrencia in pagamento.OcorrenciasDeRetorno)
                    {
                        var ocorreciaDoBanco = configuracoesDaOcorrencia
                                        .FirstOrDefault(x => x.Codigo == ocorrencia?.Trim());

                        // One unconfigured code rejects the whole file rather than skipping that
                        // line.
                        if (ocorreciaDoBanco?.Codigo is null) throw new Exception($"Ocorrencia [{ocorrencia?.Trim()}] não cadastrada para o banco [{_contaCorrente.NumeroDaConta.CodigoDoBanco}], para o Layout [{contrato.CodigoDoLayoutDeRetorno}]");

                        // New occurrences start as Enviado and unpaid, with the configured
                        // SituacaoDoBoleto as their situation. Documento is taken from SeuNumero
                        // and is the value the matching methods later group and parse.
                        var ocorrenciaDeRetorno = new OcorrenciaDoRetornoDeOrdemDePagamento()
                        {
                            AutenticacaoDoPagamento = pagamento.AutenticacaoDoPagamento ?? "",
                            Data = pagamento.DataDePagamento,
                            Status = (int)BoletoStatus.Enviado,
                            Pago = false,
                            NossoNumero = (pagamento.NossoNumero ?? ""),
                            Desconto = pagamento.ValorDoDesconto,
                            Juros = pagamento.ValorDoAcrescimo,
                            Multa = pagamento.ValorDaMulta,
                            OutrasTaxas = pagamento.ValorDaMora,
                            ValorPago = pagamento.ValorDoPagamento,
                            TaxaBancaria = (decimal.Zero),
                            ValorLancamento = pagamento.ValorDoPagamento,
                            JurosDeDesconto = (decimal.Zero),
                            IofDeDesconto = 0,
                            TipoDePagamento = pagamento.TipoPagamento.ToString(),
                            TipoDePagamentoAnterior = "",
                            Ocorrencia = ocorreciaDoBanco.Codigo,
                            DescricaoDaOcorrencia = string.IsNullOrEmpty(pagamento.Observacoes) ? ocorreciaDoBanco.Descricao : $"{ocorreciaDoBanco.Descricao} - {pagamento.Observacoes}",
                            RetornoPagamento_Id = chaveRetornoDePagamento,
                            Situacao = ocorreciaDoBanco.SituacaoDoBoleto,
                            Documento = pagamento.SeuNumero?.Trim(),
                            FormaDePagamento = (short)formaDePagamento,
                            NumeroDoBoleto = 0
                        };
                        ocorrenciasDoRetorno.Add(ocorrenciaDeRetorno);
                    }
                }

                // All occurrences of the file are stored in one call, just before the transaction
                // completes.
                _todasAsOcorreceniasDeRetornoDePagamento.IncluirListaDeOcorrencia(ocorrenciasDoRetorno.ToList());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Works as all-or-nothing on the precheck. If any return is not Validado, none of them are
        /// processed.
        /// </summary>
        public void Processar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento, Action<string, object> logDeErro = null)
        {
            var retornosComErros = retornosDeOrdemDePagamento
                                    .Where(x => x.StatusEnum != StatusDoRetornoDeOrdemDePagamento.Validado)
                                    .Select(x => x.Codigo)
                                    .ToList();
            if (retornosComErros.Count > decimal.Zero)
            {
                // Joins the offending codes with commas, for example "12,15", for the error
                // message.
                var chaves = string.Join(",", retornosComErros.Select(x => x));
                var mensagem = $"Retorno(s) [{chaves}] com status diferente de Validado, não permitidos para Processamento!";
                throw new Exception(mensagem);
            }
            // Ordernar por Cod. asc
            foreach (var retornoDeOrdemDePagamento in retornosDeOrdemDePagamento.OrderBy(x => x.Codigo))
            {
                // Returns are processed one at a time in ascending Codigo order. An exception
                // coming out of the single-return overload stops the ones that follow.
                this.Processar(retornoDeOrdemDePagamento, logDeErro);
            }
        }
    }
}
