/*
 * Settles bank-return occurrences against inter-account (TEC) and to-client (TPC) transfers,
 * builds a return record for an imported file, and rejects files already imported for a contract.
 * It also reverts validated returns to open and loads returns, occurrences and payment entries
 * with optional display text. Settlement handles each occurrence in its own transaction and
 * records failures on the occurrence and on the return, so one bad occurrence does not stop the
 * batch. Cancellation requires every return to be Validado, then resets all of them under one
 * transaction. Queries reuse filter objects held in fields, setting their properties on each call.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Comprovante;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        /// <summary>
        /// The TEC and TPC groups are settled in two passes, in that order. Occurrences that fail
        /// in either pass are gathered and saved together at the end. Any exception marks the whole
        /// return with ErroDeProcessamento.
        /// </summary>
        private void ProcessarBaixasIndividualTransferencia(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno, Action<string, object> logDeErro, RetornoDeOrdemDePagamento retorno, ContratoBancarioDePagamento contrato)
        {
            // TecId carries the transfer id for both prefixes. Sorting by Situacao fixes the
            // processing order inside each prefix group, because the later Where calls keep this
            // order.
            var ocorrenciasRetornoTransferencia = ocorrenciasDoRetorno
                .Where(x => x.TecId > 0 && string.IsNullOrEmpty(x.Observacao) && x.Identificado)
                .OrderBy(o => o.Situacao)
                .ToList();

            // The prefix of NrTransferencia decides which store is queried. Only TEC ids go into
            // the shared filter field.
            _filtraTransferenciaEntreContaPorIds.ListaDeIds = ocorrenciasRetornoTransferencia.Where(c => c.NrTransferencia.StartsWith("TEC")).Select(x => x.TecId).ToList();

            var idTransferenciasParaCliente = ocorrenciasRetornoTransferencia.Where(c => c.NrTransferencia.StartsWith("TPC")).Select(x => x.TecId).ToList();

            var transferenciasModel = _todasTransferenciaEntreConta.ObterPor(_filtraTransferenciaEntreContaPorIds).ToDictionary(t => t.Id, t => t);
            // Identificado is already required above; this adds Validado. Unvalidated occurrences
            // are neither settled nor added to the failure list, so they are left untouched.
            var ocorrenciasRetornoTransferenciaValidadas = ocorrenciasRetornoTransferencia.Where(o => o.Identificado && o.Validado).ToList();

            List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasRetornoNaoProcessados = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();

            foreach (var ocorrenciaRetorno in ocorrenciasRetornoTransferenciaValidadas.Where(c => c.NrTransferencia.StartsWith("TEC")))
            {
                try
                {
                    // When the id is absent, FirstOrDefault yields a default pair with a null
                    // Value. That value is replaced by a new empty transfer so the Id check below
                    // can report it as not found.
                    var transferencia = transferenciasModel.FirstOrDefault(x => x.Key == ocorrenciaRetorno.TecId).Value ?? new TransferenciaEntreConta();

                    if (transferencia.Id <= 0)
                        throw new Exception($"Transferencia [{ocorrenciaRetorno.TecId}] entre contas não econtrada");

                    // Complete is reached only when every step in the block succeeds. Any
                    // exception skips it and goes to the catch.
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        transferencia.Situacao = ocorrenciaRetorno.Situacao;

                        // Only paid occurrences settle the transfer. Unpaid ones still have their
                        // Situacao and occurrence record saved.
                        if (ocorrenciaRetorno.Pago)
                        {
                            transferencia.DataDoPagamento = ocorrenciaRetorno.Data;
                            // Baixar must run before ContasAPagarCodigo is copied to the
                            // occurrence, since that code is read only after settlement.
                            _servicoDeTransferenciaEntreConta.Baixar(new List<TransferenciaEntreConta> { transferencia }, false);
                            ocorrenciaRetorno.CodigoContasAPagar = transferencia.ContasAPagarCodigo;
                            transferencia.StatusEnum = BoletoStatus.Pago;
                            transferencia.AutenticacaoDoPagamento = ocorrenciaRetorno.AutenticacaoDoPagamento;
                        }

                        // Replaces any occurrences on the transfer with the single one built from
                        // this return line.
                        transferencia.Ocorrencias = new List<OcorrenciasDoPagamento> { ObterOcorrenciasDoPagamentoParaTransferencia(ocorrenciaRetorno) };

                        _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferencia });
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaEntreConta>() { transferencia });
                        _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(new List<OcorrenciaDoRetornoDeOrdemDePagamento> { ocorrenciaRetorno });
                        transacao.Complete();
                    }
                }
                catch (Exception exception)
                {
                    // Line breaks are removed and the text is capped at TamamhoLogProcessamento,
                    // so the stored log fits on one line. The message is saved only by the bulk
                    // update at the end of the method.
                    ocorrenciaRetorno.LogDoProcessamento = exception.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                    retorno.ErroDeProcessamento = true;
                    ocorrenciasRetornoNaoProcessados.Add(ocorrenciaRetorno);

                    // logDeErro may be null; the null-conditional call then does nothing.
                    logDeErro?.Invoke($"Erro: {exception.Message}", exception);
                }
            }

            // The ids come from every identified TPC occurrence, including unvalidated ones.
            var transferenciasClientes = _servicoDeTransferenciaParaCliente.ObterPor(idTransferenciasParaCliente).ToDictionary(c => c.Id, c => c);
            // Parcels for all TPC transfers are fetched in one call and then split per transfer
            // inside the loop.
            var transferenciasClientesParcelas = _servicoDeTransferenciaParaCliente.ObterTransferenciaClienteParcelasPor(idTransferenciasParaCliente);

            foreach (var ocorrenciaRetorno in ocorrenciasRetornoTransferenciaValidadas.Where(c => c.NrTransferencia.StartsWith("TPC")))
            {
                try
                {
                    var transferencia = transferenciasClientes.FirstOrDefault(x => x.Key == ocorrenciaRetorno.TecId).Value ?? new TransferenciaParaCliente();
                    if (transferencia.Id <= 0)
                        throw new Exception($"Transferencia [{ocorrenciaRetorno.TecId}] para cliente não econtrada");

                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        // In this pass the occurrence record is set before settlement, and
                        // Situacao is assigned after Baixar.
                        transferencia.Ocorrencias = new List<OcorrenciasDoPagamento> { ObterOcorrenciasDoPagamentoParaTransferencia(ocorrenciaRetorno) };
                        if (ocorrenciaRetorno.Pago)
                        {
                            // Parcels are attached only for paid occurrences, just before Baixar.
                            transferencia.Parcelas = transferenciasClientesParcelas.Where(c => c.TransferenciaId == transferencia.Id).ToList();
                            transferencia.DataDoPagamento = ocorrenciaRetorno.Data;
                            _servicoDeTransferenciaParaCliente.Baixar(new List<TransferenciaParaCliente>() { transferencia });
                            // CodigoTransferenciaSap is read after Baixar, which is where its
                            // value is taken for the occurrence.
                            ocorrenciaRetorno.CodigoContasAPagar = transferencia.CodigoTransferenciaSap;
                            transferencia.StatusEnum = BoletoStatus.Pago;
                            transferencia.AutenticacaoDoPagamento = ocorrenciaRetorno.AutenticacaoDoPagamento;
                        }
                        transferencia.Situacao = ocorrenciaRetorno.Situacao;
                        _servicoDeTransferenciaParaCliente.Atualizar(new List<TransferenciaParaCliente> { transferencia });
                        _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(new List<OcorrenciaDoRetornoDeOrdemDePagamento> { ocorrenciaRetorno });
                        // The receipt email goes out only when the contract flag is set; a null
                        // contract sends nothing. It runs inside the transaction, so an exception
                        // here skips Complete and marks the occurrence as failed.
                        if (contrato?.EnviarComprovanteProcessamentoRetorno ?? false)
                            _servicoComprovanteDePagamento.EnviarEmailComprovante(new List<TransferenciaParaCliente>() { transferencia }, null);
                        transacao.Complete();
                    }
                }
                catch (Exception exception)
                {
                    ocorrenciaRetorno.LogDoProcessamento = exception.Message.Replace("\n", "").Replace("\r", "").MaxLength(TamamhoLogProcessamento);
                    retorno.ErroDeProcessamento = true;
                    ocorrenciasRetornoNaoProcessados.Add(ocorrenciaRetorno);
                }
            }

            // Failed occurrences are saved together after both passes, outside any transaction
            // created here, so their LogDoProcessamento persists.
            if (ocorrenciasRetornoNaoProcessados.Any())
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasRetornoNaoProcessados);
        }

        /// <summary>
        /// Creates an open return for the file. AnoMesArquivo is the file's creation time formatted
        /// as yyyyMM and parsed, so it holds year × 100 + month.
        /// </summary>
        private RetornoDeOrdemDePagamento InstanciaRetornoDePagamento(ContratoBancarioDePagamento contrato, FileInfo informacaoArquivo, string hashArquivo)
        {
            return new RetornoDeOrdemDePagamento()
            {
                CodigoDoContrato = contrato.Codigo,
                Descricao = informacaoArquivo.Name,
                StatusEnum = StatusDoRetornoDeOrdemDePagamento.Aberto,
                UsuarioProcesso = ObterUsuarioDoProcesso(),
                DataDeCriacao = DateTime.Now,
                AnoMesArquivo = Convert.ToInt32(informacaoArquivo.CreationTime.ToString("yyyyMM")),
                HashArquivo = hashArquivo
            };
        }

        /// <summary>
        /// Builds a ContaCorrente from the contract's return layout and bank code only.
        /// </summary>
        private ContaCorrente ObterInstanciaContaCorrente(ContratoBancarioDePagamento contratoPagamento)
            => new ContaCorrente { LayoutDePagamento = contratoPagamento.CodigoDoLayoutDeRetorno, CodigoDoBanco = contratoPagamento.CodigoDoBanco };

        /// <summary>
        /// The parameter is a contract object despite its name. When the contract allows repeated
        /// names, a file counts as a duplicate only if the hash also matches. Otherwise the name
        /// and creation time are enough. A null contract takes the name-based path with code 0.
        /// </summary>
        private void ValidaSeExisteRetornoParaArquivo(FileInfo informacaoArquivo, ContratoBancarioDePagamento codigoDoContrato, string hashArquivo)
        {
            var nomeArquivo = informacaoArquivo.Name;

            if (codigoDoContrato?.PermitirImportarArquivosComMesmoNome ?? false)
            {
                if (_todosOsRetornoDePagamento.ExisteRetornoComMesmoHashECodigoDeContrato(codigoDoContrato.Codigo, nomeArquivo, informacaoArquivo.CreationTime, hashArquivo))
                    throw new Exception($"Arquivo {nomeArquivo} ja foi cadastrado para o contrato {codigoDoContrato.DescricaoComContaEBanco}");
            }
            else
                if (_todosOsRetornoDePagamento.ExisteRetornoComNomeDeArquivoECodigoDeContrato(codigoDoContrato?.Codigo ?? 0, nomeArquivo, informacaoArquivo.CreationTime))
                throw new Exception($"Arquivo {nomeArquivo} ja foi cadastrado para o contrato {codigoDoContrato?.DescricaoComContaEBanco}");
        }

        /// <summary>
        /// Checks the whole batch before changing anything. Every return not in Validado is listed
        /// in the message, for example [12,15], and nothing is cancelled.
        /// </summary>
        public void Cancelar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento)
        {
            List<int> retornosComStatusDiferenteDeValidado = retornosDeOrdemDePagamento.Where(x => x.StatusEnum != StatusDoRetornoDeOrdemDePagamento.Validado)
                .Select(x => x.Codigo).ToList();

            if (retornosComStatusDiferenteDeValidado.Count > 0)
            {
                var retornos = string.Join(",", retornosComStatusDiferenteDeValidado.Select(x => x));
                throw new Exception($"Retorno(s) [{retornos}] com status diferente de Validado, não permitidos para Cancelar validação!");
            }

            // One transaction covers all returns. The private Cancelar rethrows, so any failure
            // skips Complete for the whole batch.
            using (var transacao = _controleDeTransacao.Crie())
            {
                foreach (var retornoDeOrdemDePagamento in retornosDeOrdemDePagamento)
                {
                    Cancelar(retornoDeOrdemDePagamento);
                }
                transacao.Complete();
            }
        }

        /// <summary>
        /// Clears each occurrence's identification, boleto, contract and partner data and its paid
        /// flag so the lines can be identified again. The return itself goes back to Aberto with a
        /// fresh creation time and user.
        /// </summary>
        private void Cancelar(RetornoDeOrdemDePagamento retorno)
        {
            try
            {
                List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrencia = _todasAsOcorreceniasDeRetornoDePagamento.ObterTodasCodigoRetorno(retorno.Codigo);
                ocorrencia.ForEach(o =>
                {
                    o.Boleto = 0;
                    o.TecId = 0;
                    o.NumeroDoBoleto = 0;
                    o.ContratoDestino = 0;
                    o.ContratoOrigem = 0;
                    o.ParceiroCodigo = null;
                    o.ParceiroNome = null;
                    o.Identificado = false;
                    o.Observacao = null;
                    o.Pago = false;
                });
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrencia);
                retorno.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Aberto;
                retorno.DataDeCriacao = DateTime.Now;
                retorno.UsuarioProcesso = ObterUsuarioDoProcesso();
                retorno.ErroDeProcessamento = false;
                _todosOsRetornoDePagamento.Atualizar(retorno);
            }
            catch (Exception erro)
            {
                // Only the message of the original exception is carried into the new one, together
                // with the return code.
                throw new Exception($"Não foi possivel cancelar retorno {retorno.Codigo}" + $"Detalhe: {erro.Message}");
            }
        }

        /// <summary>
        /// Builds the filters, runs the query, then adds display text when PreencherCombo is set.
        /// </summary>
        public List<RetornoDeOrdemDePagamento> ObterPor(FiltroRetornoDePagamento filtrosRetornoDePagamento)
        {
            var filtros = ObterFiltros(filtrosRetornoDePagamento);
            var retornos = ObterPor(filtros);
            PreencherCombos(filtrosRetornoDePagamento.PreencherCombo, retornos);
            return retornos;
        }

        /// <summary>
        /// The filter objects are shared fields whose properties are set here. A date left unset
        /// is reset to its default, so no value from an earlier call is kept.
        /// </summary>
        private IFiltraRetornoDeOrdemDePagamento[] ObterFiltros(FiltroRetornoDePagamento filtrosRetornoDePagamento)
        {
            var filtros = new List<IFiltraRetornoDeOrdemDePagamento>();

            // The contract filter is added only for a positive id, so 0 means any contract.
            if (filtrosRetornoDePagamento.ContratoId > 0)
            {
                _filtraRetornoDeOrdemDePagamentoPorContrato.ContratosCodigo = new List<int> { filtrosRetornoDePagamento.ContratoId };
                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorContrato);
            }

            _filtraRetornoDeOrdemDePagamentoPorData.DataDeInicio = filtrosRetornoDePagamento.dataDaOrdemIni != DateTime.MinValue ? filtrosRetornoDePagamento.dataDaOrdemIni : null;
            _filtraRetornoDeOrdemDePagamentoPorData.DataDeTermino = filtrosRetornoDePagamento.dataDaOrdemFim != DateTime.MinValue ? filtrosRetornoDePagamento.dataDaOrdemFim : null;

            // The date filter is used when either bound is set; the unset bound is passed as null.
            if (filtrosRetornoDePagamento.dataDaOrdemIni != DateTime.MinValue || filtrosRetornoDePagamento.dataDaOrdemFim != DateTime.MinValue)
                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorData);

            // The status filter is added only when at least one status is given.
            if (filtrosRetornoDePagamento.StatusIds.Any())
            {
                _filtraRetornoDeOrdemDePagamentoPorStatus.ListaDeStatus = filtrosRetornoDePagamento.StatusIds;
                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorStatus);
            }

            return filtros.ToArray();
        }

        /// <summary>
        /// Loads every occurrence of the return and passes them through PreencherCombosOcorrencias
        /// with the caller's flag.
        /// </summary>
        public List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterOcorrenciaDoRetornoDePagamento(int codigoDoRetorno, bool preencherCombo = false)
        {
            var ocorrencias = _todasAsOcorreceniasDeRetornoDePagamento.ObterTodasCodigoRetorno(codigoDoRetorno);
            PreencherCombosOcorrencias(preencherCombo, ocorrencias);
            return ocorrencias;
        }

        public List<LancamentoPagamento> ObterLancamentoPagamento(int numeroDoBoleto, int codigoDoRetorno, bool preencherCombo = false)
        {
            var lancamentosPagamento = _todosOsLancamentoPagamento.ObterTodosNumeroPagamentoECodigoRetorno(numeroDoBoleto, codigoDoRetorno);
            // Passing null for retornos means only the payment-entry branch of PreencherCombos
            // runs.
            PreencherCombos(preencherCombo, null, lancamentosPagamento);
            return lancamentosPagamento;
        }

        /// <summary>
        /// Both the contracts and the branches are loaded in full whenever the flag is set,
        /// whichever list is actually filled.
        /// </summary>
        private void PreencherCombos(bool preencherCombo, List<RetornoDeOrdemDePagamento> retornos = null, List<LancamentoPagamento> lancamentosPagamento = null)
        {
            if (!preencherCombo) return;

            var contratos = _servicoDoContrato.ObterTodos();
            var filiais = _servicoDeFilial.ObterTodas(null);

            if (retornos != null && retornos.Any())
            {
                retornos.ForEach(retorno =>
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == retorno.CodigoDoContrato);
                    // Display text is code and description joined by " - ". An unmatched contract
                    // code gives just " - ".
                    retorno.ContratoDescricao = $"{contrato?.Codigo} - {contrato?.Descricao}";
                    retorno.StatusDescricao = EnumExtention.GetDescription(retorno.StatusEnum);
                });
            }

            if (lancamentosPagamento != null && lancamentosPagamento.Any())
            {
                lancamentosPagamento.ForEach(lancamento =>
                {
                    var filial = filiais.FirstOrDefault(x => x.Codigo == lancamento.CodigoDaFilial);
                    // Same pattern for the branch, using its code and company name.
                    lancamento.FilialDescricao = $"{filial?.Codigo} - {filial?.NomeDaEmpresa}";
                });
            }

        }
    }
}
