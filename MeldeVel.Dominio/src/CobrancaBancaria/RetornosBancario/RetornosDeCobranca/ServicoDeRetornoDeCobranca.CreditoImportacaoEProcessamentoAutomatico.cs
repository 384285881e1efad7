/*
 * Imports bank collection return files, validates and processes them automatically, and holds the
 * rules for closed installments (parcelas fechadas) within a collection return. ImportacaoRetorno
 * reads each file matched by the contract's directory and filter through AdicionarRetorno, then
 * moves it to the imported or the error folder. ProcessarAutomatico validates open returns first
 * and then processes validated ones, retrying failed returns up to a configured attempt limit. The
 * credit and advance setters reload the return and flag its closed-installment occurrences, which
 * the guard methods then check before processing. The log callback is stored on the instance by
 * each entry point, so later steps log through whichever callback was set last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Picks the occurrences still to handle: anything not yet processed and not flagged for a
        /// client advance. A non-Liquidado occurrence qualifies if its status is outside the
        /// write-off set or it has a divergence text. A Liquidado occurrence qualifies only with a
        /// divergence. Example: Baixado with no divergence is excluded; Baixado with a divergence
        /// is included; Liquidado with a divergence goes to the second list.
        /// </summary>
        private static List<RetornoCobrancaOcorrencia> ObterListaDeOutrasOcorrenciasDoRetorno(
            RetornoCobranca retornoCobranca)
        {
            // Write-off statuses: an occurrence in one of these is skipped unless it carries a
            // divergence.
            var listaDeStatusDeBaixa = new List<StatusDeBoletoEnum>
            {
                StatusDeBoletoEnum.Baixado,
                StatusDeBoletoEnum.PagodiretoaoCliente,
                StatusDeBoletoEnum.BaixadoProtestado
            };
            // The explicit Liquidado exclusion keeps liquidations out of this list, so none can
            // appear twice after the two lists are joined.
            var ocorrenciasBaixadas =
                retornoCobranca.Ocorrencias.Where(p => (!listaDeStatusDeBaixa.Contains(p.StatusEnum) ||
                                                        !string.IsNullOrEmpty(p.Divergencia)) &&
                                                       !p.Processado &&
                                                       !p.GeraAdiantamentoParaCliente &&
                                                       p.StatusEnum != StatusDeBoletoEnum.Liquidado)
                    .OrderBy(x => x.ModalidadeId).ThenBy(y => y.Status).ThenBy(z => z.BoletoId).ToList();

            // Sorted by modality then boleto only. Status is the same for every item here, so it
            // is not a sort key.
            var ocorrenciasLiquidadas =
                retornoCobranca.Ocorrencias.Where(p => p.StatusEnum == StatusDeBoletoEnum.Liquidado &&
                                                       !string.IsNullOrEmpty(p.Divergencia) &&
                                                       !p.Processado &&
                                                       !p.GeraAdiantamentoParaCliente)
                    .OrderBy(x => x.ModalidadeId).ThenBy(z => z.BoletoId).ToList();

            // Non-liquidation occurrences come first and liquidations with a divergence last, each
            // sorted by modality and boleto; liquidations without divergence are left to the
            // settlement stage (ProcessarOcorrenciasDeBaixaDeTitulos).
            var ocorrencias = new List<RetornoCobrancaOcorrencia>();
            ocorrencias.AddRange(ocorrenciasBaixadas);
            ocorrencias.AddRange(ocorrenciasLiquidadas);

            return ocorrencias;
        }

        /// <summary>
        /// Rejects a boleto whose contract differs from the return's contract. This catches a
        /// return file that belongs to another contract. Both arguments are required.
        /// </summary>
        private void VerificaSeOContratoDoBoletoEhDiferenteDoContratoDoRetorno(RetornoCobranca retornoCobranca,
            BoletoDeCobranca boleto)
        {
            if (retornoCobranca == null) throw new ArgumentNullException(nameof(retornoCobranca));
            if (boleto == null) throw new ArgumentNullException(nameof(boleto));

            if (boleto.ContratoId != retornoCobranca.ContratoId)
                throw new Exception(
                    "Contrato do boleto não é igual ao contrato do retorno, você pode ter selecionado um arquivo inválido.");
        }

        /// <summary>
        /// The check passes when a closed installment has any of three outcomes set: client credit
        /// enabled, a client advance flagged, or status LiquidadoSemCredito. Example: closed, no
        /// credit, no advance, status Liquidado throws. After DefinirCreditoParaCliente(false) sets
        /// LiquidadoSemCredito, the same occurrence passes.
        /// </summary>
        private void GerarExcessaoParaParcelasFechadasQueNaoGeraCreditoParaCliente(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            //Se não gera crédito, não pode ter parcela fechada
            if (!ocorrencias.Any())
                return;

            if (ocorrencias.Any(c =>
                c.ParcelaFechada && !c.GeraCreditoParaCliente && !c.GeraAdiantamentoParaCliente &&
                c.StatusEnum != StatusDeBoletoEnum.LiquidadoSemCredito))
                throw new Exception(
                    "Boletos com parcelas fechadas não podem ser processados, verifique a necessidade de geração de crédito para o cliente está habilitado.");
        }

        /// <summary>
        /// Enforced only when ChamadoPeloServico is set on the instance. Unattended processing
        /// stops on any occurrence whose boleto value differs from the returned value, while other
        /// callers are not blocked here.
        /// </summary>
        private void
            GeraExcessaoParaParcelasComValoresDivergentesNoProcessamentoPeloServico(
                List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            if (!ocorrencias.Any())
                return;

            if (ocorrencias.Any(c => c.ValorBoletoDivergenteRetorno && ChamadoPeloServico))
                throw new Exception("Valor do boleto diverge do valor do retorno bancário.");
        }

        /// <summary>
        /// Contract-level rule: with the Bloquear behaviour, any closed installment aborts,
        /// whatever its credit or advance flags. With no contract or no occurrences it does
        /// nothing.
        /// </summary>
        private void GerarExcessaoParaParcelasFechadasCasoNecessario(ContratoBancario contratoBancario,
            List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            if (contratoBancario == null || !ocorrencias.Any())
                return;

            if (contratoBancario.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.Bloquear &&
                ocorrencias.Any(c => c.ParcelaFechada))
                throw new Exception("Algumas ocorrências possuem parcelas fechadas, as linhas em vermelho indicam isso.");
        }

        /// <summary>
        /// Builds the journal note text from the return's code.
        /// </summary>
        private string ObterObservacaoParaDiario(RetornoCobranca retornoCobranca)
        {
            return $"Retorno Bancario {retornoCobranca.Codigo}";
        }

        /// <summary>
        /// Returns null when no return has that id. Otherwise it attaches the occurrences and then
        /// their reasons.
        /// </summary>
        public RetornoCobranca ObterPor(int retornoId)
        {
            var retornoCobranca = _todosOsRetornoCobranca.ObterPor(retornoId);

            if (retornoCobranca == null) return null;

            retornoCobranca.Ocorrencias = ObterOcorrencias(retornoId, false);

            // Reasons for all occurrences are fetched in one call and then distributed in memory
            // by OcorrenciaId.
            var motivosDasOcorrencias =
                _todosOsRetornoCobrancaOcorrenciaMotivo.ObterPor(retornoCobranca.Ocorrencias?.Select(s => s.Codigo)
                    .ToList());

            retornoCobranca.Ocorrencias?.ForEach(o =>
                o.Motivos = motivosDasOcorrencias.Where(m => m.OcorrenciaId == o.Codigo).ToList());


            return retornoCobranca;
        }

        /// <summary>
        /// Saves the return itself through the repository; its occurrences are saved separately by
        /// AtualizarOcorrencias.
        /// </summary>
        public void Atualizar(RetornoCobranca retornoCobranca)
        {
            _todosOsRetornoCobranca.Atualizar(retornoCobranca);
        }

        /// <summary>
        /// Only the Codigo of the argument is used. The return is reloaded, so any unsaved changes
        /// on the caller's object are ignored.
        /// </summary>
        public void DefinirAdiantamentoParaCliente(RetornoCobranca retornoCobranca, bool gerarAdiantamento,
            List<RetornoCobrancaOcorrencia> documentosSelecionados,
            List<RetornoCobrancaOcorrencia> documentosNaoSelecionados)
        {
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            // Flags are set on the reloaded occurrence objects themselves. The save below
            // therefore includes them, together with every other occurrence of the return.
            DefinirCriarAdiantamentoOuNaoAlterarParaDocumentos(retornoCobranca, gerarAdiantamento,
                documentosSelecionados,
                documentosNaoSelecionados);

            AtualizarOcorrencias(retornoCobranca.Ocorrencias);
        }


        /// <summary>
        /// Selection is matched by Codigo against the reloaded occurrences, and only closed
        /// installments are changed. With gerarAdiantamento, selected ones get
        /// GeraAdiantamentoParaCliente. Without it, the unselected ones become LiquidadoSemCredito.
        /// Either outcome satisfies the closed-installment guard. Open installments keep their
        /// state.
        /// </summary>
        private void DefinirCriarAdiantamentoOuNaoAlterarParaDocumentos(RetornoCobranca retornoCobranca,
            bool gerarAdiantamento,
            List<RetornoCobrancaOcorrencia> documentosSelecionados,
            List<RetornoCobrancaOcorrencia> documentosNaoSelecionados)
        {
            var ocorrencias = new List<RetornoCobrancaOcorrencia>();
            var ocorrenciasNaoSelecionadas = new List<RetornoCobrancaOcorrencia>();
            if (gerarAdiantamento)
            {
                var ocorrenciasParaSalvar = new List<RetornoCobrancaOcorrencia>();
                var idsDasOcorrencias = documentosSelecionados.Select(x => x.Codigo).ToList();
                ocorrencias.AddRange(retornoCobranca.Ocorrencias.Where(o => idsDasOcorrencias.Contains(o.Codigo))
                    .ToList());
                // Returns without saving when nothing was selected.
                if (documentosSelecionados.IsEmpty()) return;
                foreach (var ocorrencia in ocorrencias.Where(c => c.ParcelaFechada))
                {
                    ocorrencia.GeraAdiantamentoParaCliente = true;
                    ocorrenciasParaSalvar.Add(ocorrencia);
                }

                // Nothing to save when no selected occurrence is a closed installment.
                if (!ocorrenciasParaSalvar.Any()) return;
                // Complete is reached only after the update succeeds, so a failure leaves the
                // scope uncompleted.
                using (var escopo = _controleDeTransacao.Crie())
                {
                    AtualizarOcorrencias(ocorrenciasParaSalvar);
                    escopo.Complete();
                }
            }
            else
            {
                var ocorrenciasParaSalvar = new List<RetornoCobrancaOcorrencia>();
                var idsDasOcorrenciasNao = documentosNaoSelecionados.Select(x => x.Codigo).ToList();
                ocorrenciasNaoSelecionadas.AddRange(
                    retornoCobranca.Ocorrencias.Where(o => idsDasOcorrenciasNao.Contains(o.Codigo)));

                // Returns without saving when nothing was left unselected.
                if (ocorrenciasNaoSelecionadas.IsEmpty()) return;
                foreach (var ocorrencia in ocorrenciasNaoSelecionadas.Where(c => c.ParcelaFechada))
                {
                    // Marking the status lets the closed installment pass the credit guard without
                    // generating credit.
                    ocorrencia.StatusEnum = StatusDeBoletoEnum.LiquidadoSemCredito;
                    ocorrenciasParaSalvar.Add(ocorrencia);
                }

                if (!ocorrenciasParaSalvar.Any()) return;
                using (var escopo = _controleDeTransacao.Crie())
                {
                    AtualizarOcorrencias(ocorrenciasParaSalvar);
                    escopo.Complete();
                }
            }
        }

        /// <summary>
        /// Reloads the return by Codigo and applies the credit choice to all of its closed
        /// installments at once.
        /// </summary>
        public void DefinirCreditoParaCliente(RetornoCobranca retornoCobranca, bool gerarCredito)
        {
            retornoCobranca = ObterPor(retornoCobranca.Codigo);
            var ocorrencias = retornoCobranca.Ocorrencias.Where(c => c.ParcelaFechada);
            DefinirCreditoParaClienteDeParcelasFechadas(ocorrencias, gerarCredito);
        }

        /// <summary>
        /// True enables client credit on each closed installment. False marks each as
        /// LiquidadoSemCredito instead. Either way the guard in
        /// GerarExcessaoParaParcelasFechadasQueNaoGeraCreditoParaCliente stops throwing for them.
        /// </summary>
        private void DefinirCreditoParaClienteDeParcelasFechadas(IEnumerable<RetornoCobrancaOcorrencia> ocorrencias,
            bool gerarCredito)
        {
            var ocorrenciasParaSalvar = new List<RetornoCobrancaOcorrencia>();

            if (gerarCredito)
            {
                foreach (var ocorrencia in ocorrencias.Where(c => c.ParcelaFechada))
                {
                    ocorrencia.GeraCreditoParaCliente = true;
                    ocorrenciasParaSalvar.Add(ocorrencia);
                }
            }
            else
            {
                foreach (var ocorrencia in ocorrencias.Where(c => c.ParcelaFechada))
                {
                    ocorrencia.StatusEnum = StatusDeBoletoEnum.LiquidadoSemCredito;
                    ocorrenciasParaSalvar.Add(ocorrencia);
                }
            }

            // Avoids opening a transaction when there are no closed installments.
            if (!ocorrenciasParaSalvar.Any()) return;
            using (var escopo = _controleDeTransacao.Crie())
            {
                AtualizarOcorrencias(ocorrenciasParaSalvar);
                escopo.Complete();
            }
        }

        /// <summary>
        /// Persists the given occurrences as a batch through the occurrence repository.
        /// </summary>
        public void AtualizarOcorrencias(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            _todosOsRetornoCobrancaOcorrencia.Atualizar(ocorrencias);
        }

        /// <summary>
        /// Unattended import for one contract. A missing directory setting, a missing directory or
        /// a missing file filter is logged and reported, and then the method returns. Otherwise
        /// each matching file is imported on its own, so one failing file does not stop the rest.
        /// </summary>
        public void ImportacaoRetorno(ContratoBancario contratoBancario, EmpresaLocal empresaLocal,
            Action<string, object> logDeErroServico = null,
            Action<int, int, string> barraDeProgresso = null)
        {
            // Stored on the instance, so it replaces any callback set by an earlier call.
            LogDeErroServico = logDeErroServico;
            if (string.IsNullOrEmpty(contratoBancario.DiretorioParaRetorno))
            {
                var mensagem =
                    $"Diretório de retorno não configurado no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]";
                LogDeErroServico?.Invoke($"Erro: {mensagem}", null);
                // Progress is reported with position and total both taken from decimal.One, which
                // shows a finished bar carrying the message.
                barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(),
                    mensagem);

                return;
            }
            else if (!_servicoDeInfraArquivo.VerificaSeODiretorioExiste(contratoBancario.DiretorioParaRetorno))
            {
                var mensagem = $"Diretório de retorno [{contratoBancario.DiretorioParaRetorno}] não encontrado";
                LogDeErroServico?.Invoke($"Erro: {mensagem}", null);
                barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(),
                    mensagem);

                return;
            }
            else if (string.IsNullOrEmpty(contratoBancario.FiltroIdentificarArquivoRetorno?.Trim()))
            {
                var mensagem =
                    $"Filtro para identificação automática de arquivos de retorno pelo serviço não informado no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]";
                LogDeErroServico?.Invoke($"Erro: {mensagem}", null);
                barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(),
                    mensagem);

                return;
            }

            var arquivos = _servicoDeInfraArquivo.BuscarArquivos(contratoBancario.DiretorioParaRetorno,
                contratoBancario.FiltroIdentificarArquivoRetorno);

            // With no files, the message is reported and the loop below simply runs zero times.
            if (arquivos.Length == 0)
            {
                var mensagem =
                    $"Nenhum arquivo disponivel para processamento no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]";

                LogDeErroServico?.Invoke(mensagem, null);
                barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(),
                    mensagem);
            }

            foreach (var arquivo in arquivos)
            {
                try
                {
                    LogDeErroServico?.Invoke(
                        $"Aguarde..Importando arquivo [{arquivo}] de Retorno bancário para o contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]",
                        null);
                    // The file is moved to the imported folder only after AdicionarRetorno
                    // succeeds. Any exception moves it to the error folder instead, so a file is
                    // not picked up again on the next run.
                    AdicionarRetorno(contratoBancario, arquivo, contratoBancario.ModalidadeEnum, barraDeProgresso);
                    _servicoDeInfraArquivo.MoverParaImportados(arquivo);
                    LogDeErroServico?.Invoke(
                        $"Arquivo [{arquivo}] importando para o contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]",
                        null);
                }
                catch (NomeDoArquivoDeRetornoJaExiste ex)
                {
                    _servicoDeInfraArquivo.MoverParaErros(arquivo);
                    LogDeErroServico?.Invoke($"Erro: {ex.Message}", ex);
                    barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(), ex.Message);
                }
                catch (Exception ex)
                {
                    _servicoDeInfraArquivo.MoverParaErros(arquivo);
                    LogDeErroServico?.Invoke($"Erro: {ex.Message}", ex);
                    barraDeProgresso?.Invoke(decimal.One.To<int>(), decimal.One.To<int>(), ex.Message);
                }
            }
        }

        /// <summary>
        /// Validation runs before processing: open returns are validated first, then returns in
        /// Validado status are processed.
        /// </summary>
        public void ProcessarAutomatico(EmpresaLocal empresaLocal, ContratoBancario contratoBancario,
            Action<string, object> logDeErroServico = null)
        {
            ValidarRetornoAutomatico(contratoBancario, logDeErroServico);
            ProcessarRetornoAutomatico(contratoBancario, logDeErroServico);
        }

        /// <summary>
        /// Imports for every contract with automatic return enabled. A null log callback is passed,
        /// so only the progress bar reports outcomes.
        /// </summary>
        public void AdicionarTodosRetorno(Action<int, int, string> barraDeProgresso = null)
        {
            barraDeProgresso?.Invoke(decimal.Zero.To<int>(), decimal.One.To<int>(),
                $"Aguarde preparando os contratos para importação!");

            var filtro = new FiltroContratoBancario {RetornoAutomatico = true, ComLinhas = true};
            var contratos = _servicoDeContratoBancario.ObterPor(filtro);
            contratos.ForEach(c => { ImportacaoRetorno(c, c.EmpresaLocal, null, barraDeProgresso); });
        }

        /// <summary>
        /// Processes returns in Validado status for the contract. ProcessarRetorno is called with
        /// true for each, and each failure is logged without stopping the loop.
        /// </summary>
        private void ProcessarRetornoAutomatico(ContratoBancario contratoBancario,
            Action<string, object> logDeErroServico)
        {
            LogDeErroServico = logDeErroServico;
            // When no general parameters exist, one attempt is assumed.
            var parametroGeralBD = _todosOsParametrosGerais.Obter() ?? new ParametroGerais.ParametroGeral
            {
                NrTentativaProcessamentoRetorno = 1
            };
            // Values below 1 are raised to 1. Example: a configured 0 becomes 1.
            var nrTentativaProcessamentoRetorno = parametroGeralBD.NrTentativaProcessamentoRetorno < 1
                ? decimal.One.To<int>()
                : parametroGeralBD.NrTentativaProcessamentoRetorno;

            var filtro = new FiltroRetornoCobranca
            {
                ContratoId = contratoBancario.Codigo,
                StatusEnum = RetornoCobrancaStatusEnum.Validado
            };
            var retornosCobrancasEmAberto = ObterPor(filtro);

            if (retornosCobrancasEmAberto.Count == 0)
            {
                LogDeErroServico?.Invoke($"Nenhum retorno disponivel para processamento no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] ",
                    null);
            }
            // A return is attempted when it has no processing error, or when its attempt count is
            // still below the limit. Example: with a limit of 3, a failed return with
            // NrTentativaProcessamento 2 is retried and one with 3 is skipped.
            foreach (var retornoCobranca in retornosCobrancasEmAberto.Where(x =>
                !x.ErroProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno))
            {
                try
                {
                    LogDeErroServico?.Invoke(
                        $"Aguarde..Processando retorno bancário [{retornoCobranca.Codigo}] do contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]",
                        null);
                    ProcessarRetorno(retornoCobranca, true);

                    LogDeErroServico?.Invoke(
                        $"Retorno bancário [{retornoCobranca.Codigo}] processado com sucesso",
                        null);
                }
                catch (Exception ex)
                {
                    LogDeErroServico?.Invoke($"Erro: {ex.Message}", ex);
                }
            }
        }

        /// <summary>
        /// Same selection and retry rule as ProcessarRetornoAutomatico, applied to returns in
        /// EmAberto status and run through ValidarRetorno.
        /// </summary>
        private void ValidarRetornoAutomatico(ContratoBancario contratoBancario, Action<string, object> logDeErroServico)
        {
            LogDeErroServico = logDeErroServico;
            var parametroGeralBD = _todosOsParametrosGerais.Obter() ?? new ParametroGerais.ParametroGeral
            {
                NrTentativaProcessamentoRetorno = 1
            };
            var nrTentativaProcessamentoRetorno = parametroGeralBD.NrTentativaProcessamentoRetorno < 1
                ? decimal.One.To<int>()
                : parametroGeralBD.NrTentativaProcessamentoRetorno;

            var filtro = new FiltroRetornoCobranca
            {
                ContratoId = contratoBancario.Codigo,
                StatusEnum = RetornoCobrancaStatusEnum.EmAberto
            };
            var retornosCobrancasEmAberto = ObterPor(filtro);
            if (retornosCobrancasEmAberto.Count == 0)
            {
                LogDeErroServico?.Invoke(
                    $"Nenhum retorno disponivel para validação no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] ",
                    null);
            }
            foreach (var retornoCobranca in retornosCobrancasEmAberto.Where(x =>
                !x.ErroProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno))
            {
                try
                {
                    LogDeErroServico?.Invoke(
                        $"Aguarde..Validando retorno bancario  [{retornoCobranca.Codigo}] do contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]",
                        null);
                    // Called with null for the other two arguments and true for the third.
                    ValidarRetorno(retornoCobranca, null, true, null);

                    LogDeErroServico?.Invoke(
                        $"Retorno bancário [{retornoCobranca.Codigo}] validado com sucesso",
                        null);
                }
                catch (Exception ex)
                {
                    LogDeErroServico?.Invoke($"Erro: {ex.Message}", ex);
                }
            }
        }

        /// <summary>
        /// Contract and status criteria are added only when set, that is a positive ContratoId or a
        /// nonzero status. The date criterion is always added, even with unset dates. The criterion
        /// objects are instance fields, so each call overwrites the values held by lists returned
        /// earlier.
        /// </summary>
        private List<IFiltraRetornoCobranca> ObterFiltros(FiltroRetornoCobranca filtro)
        {
            var criterios = new List<IFiltraRetornoCobranca>();

            if (filtro.ContratoId > decimal.Zero)
            {
                _filtraRetornoCobrancaPorContrato.ContratoId = filtro.ContratoId;
                criterios.Add(_filtraRetornoCobrancaPorContrato);
            }

            if (filtro.StatusEnum != 0)
            {
                _filtraRetornoCobrancaPorStatus.StatuIds = new List<int> {(int) filtro.StatusEnum};
                criterios.Add(_filtraRetornoCobrancaPorStatus);
            }

            _filtraRetornoCobrancaPorData.DataDeInicio = filtro.DataInicio;
            _filtraRetornoCobrancaPorData.DataDeTermino = filtro.DataFinal;
            criterios.Add(_filtraRetornoCobrancaPorData);

            return criterios;
        }

    }
}
