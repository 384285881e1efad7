/*
 * Imports bank statement files and turns their lines into bank statement entries. Automatic import
 * scans each configured directory, imports every file and moves it to an imported or an error
 * location. For API sources it sets a one-day window and hands them to Importar. Processing
 * reloads the chosen statements and checks their status. Each eligible line then gets a ledger
 * account and is written as an entry through the Sbo repository in its own transaction, and the
 * returned code is stored on the line. Removal and cancellation also reload the statements by id
 * and check their status before acting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// Throws if the file was already imported for the bank. When the configuration allows
        /// repeated names and a hash is supplied, the hash is part of the lookup, so a same-named
        /// file with different content passes. Otherwise bank code, file name and creation date
        /// alone decide. With a null configuration the lookup runs with a null bank code.
        /// </summary>
        private void ValidaSeExisteRetornoParaArquivo(
            string fileName,
            DateTime dataCriacaoArquivo,
            ExtratoConfiguracao extratoConfiguracao,
            string hashDoArquivo = null)
        {
            if (extratoConfiguracao?.PermitirImportarArquivosComMesmoNome == true && !string.IsNullOrEmpty(hashDoArquivo))
            {
                if (_todosOsExtratoProcessamento.ExisteProcessamentoDeExtratoParaOArquivoEBanco(
                        extratoConfiguracao.BancoCodigo, fileName, dataCriacaoArquivo, hashDoArquivo))
                    throw new Exception($"Arquivo {fileName} ja foi cadastrado para o Banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}]");
            }
            else if (_todosOsExtratoProcessamento.ExisteProcessamentoDeExtratoParaOArquivoEBanco(extratoConfiguracao?.BancoCodigo, fileName, dataCriacaoArquivo))
                throw new Exception($"Arquivo {fileName} ja foi cadastrado para o Banco [{extratoConfiguracao?.BancoCodigo} - {extratoConfiguracao?.BancoNome}]");
        }
        /// <summary>
        /// A configuration with a nonzero Id limits the run to that bank. A null configuration or
        /// Id 0 selects every configuration flagged ProcessarPeloServico. Each file is handled on
        /// its own, so one failure does not stop the rest.
        /// </summary>
        public void ImportacaoAutomatica(ExtratoConfiguracao extratoConfiguracao
            , Action<string> logDeErroServico = null)
        {
            // An Id of 0 is treated like no configuration and falls through to the full list
            // below.
            List<ExtratoConfiguracao> extratoConfiguracaos = extratoConfiguracao == null || extratoConfiguracao.Id == 0 ? new List<ExtratoConfiguracao>() : new List<ExtratoConfiguracao> { extratoConfiguracao };
            if (!extratoConfiguracaos.Any())
            {
                extratoConfiguracaos =
                    _servicoDeExtratoConfiguracao.ObterTodos()
                        .Where(x => x.ProcessarPeloServico)
                        .ToList();
            }

            // Reached when no configuration was passed and none is flagged for the service.
            if (!extratoConfiguracaos.Any())
                throw new Exception($"Nenhum Banco selecionado para importação de extrato bancário");

            // Configurations marked ExtratoOnlineApi are skipped here; ImportacaoAutomaticaPorApi
            // handles them.
            foreach (var configuracao in extratoConfiguracaos.Where(x => !x.ExtratoOnlineApi))
            {
                var arquivosRetorno = _servicoDeInfraArquivo.BuscarArquivos(configuracao.DiretorioRetorno, configuracao.FiltroParaArquivo);
                foreach (string nomeDoArquivo in arquivosRetorno)
                {
                    try
                    {
                        Importar(configuracao, nomeDoArquivo);
                        // The move happens only after Importar returns, so a file that throws
                        // never lands in the imported location.
                        _servicoDeInfraArquivo.MoverParaImportados(nomeDoArquivo);
                    }
                    catch (Exception ex)
                    {
                        // The inner exception's message is preferred because it usually carries
                        // the underlying cause. The logger is optional, and the file is moved to
                        // errors either way.
                        var erroMensagem = ex.InnerException?.Message ?? ex.Message;
                        logDeErroServico?.Invoke($"Erro [{erroMensagem}]");
                        _servicoDeInfraArquivo.MoverParaErros(nomeDoArquivo);
                    }
                }
            }
        }

        /// <summary>
        /// The factory builds its sources from the given configuration. Only sources whose
        /// configuration is flagged ProcessarPeloServico get a date window and are added to the
        /// list.
        /// </summary>
        public void ImportacaoAutomaticaPorApi(ExtratoConfiguracao extratoConfiguracao, Action<string> logDeErroServico = null)
        {
            _fabricaDeOrigemDeImportacaoDeExtratoApi.MontaLista(extratoConfiguracao);
            var list = new List<OrigemDeImportacaoDeExtratoApi> { };

            foreach (var item in _fabricaDeOrigemDeImportacaoDeExtratoApi.OrigemDeImportacaoDeExtratoApi)
            {
                if (item.Value.ExtratoConfiguracao.ProcessarPeloServico)
                {
                   // Both bounds are yesterday at midnight, so the window covers exactly one day
                   // whatever the time of the run.
                   item.Value.DataDeOperacaoInicial = DateTime.Today.AddDays(-1);
                   item.Value.DataDeOperacaoFinal = DateTime.Today.AddDays(-1);
                   list.Add(item.Value);
                }
                // An import failure is logged rather than rethrown, so the loop goes on with the
                // next factory entry.
                try
                {
                    Importar(origemDeImportacaoDeExtratoApi: list);
                }
                catch (Exception ex)
                {
                    var erroMensagem = ex.InnerException?.Message ?? ex.Message;
                    logDeErroServico?.Invoke($"Erro [{erroMensagem}]");
                }
            }
        }

        /// <summary>
        /// Removes only statements whose stored status is Aberto. The whole batch is rejected if
        /// any of them is not. Statements are reloaded by id, so the decision uses stored state
        /// rather than the caller's copies.
        /// </summary>
        public void Remover(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso)
        {
            var filtro = new Filtros.FiltraExtratoProcessamento()
            {
                ListaIds = extratoProcessamentos.Select(x => x.Id).ToList()
            };
            var extratos = ObterPor(filtro);

            //valida se todos os arquivos estão com status aberto
            var listaDeIdsNaoAbertos = extratos.Where(x => x.StatusEnum != ExtratoProcessamentoStatusEnum.Aberto).Select(x => x.Id).ToList();
            if (listaDeIdsNaoAbertos.Count > 0)
            {
                var arquivosNroExtrato = string.Join(",", listaDeIdsNaoAbertos.Select(x => x));
                throw new Exception($"Arquivos(s) Nº(s) [{arquivosNroExtrato}] com status diferente de Aberto, não permitidos para exclusão!");
            }

            //faz o cancelamento no sap caso conter extratos importado
            extratos.ForEach(extratoProcessamento =>
            {
                // A line with a positive CodigoDoExtratoNoSap has already been posted. Such
                // statements go through Cancelar before their rows are deleted. This runs outside
                // the transaction below.
                extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
                var extratosSap = extratoProcessamento.Linhas.Where(x => x.CodigoDoExtratoNoSap > 0).ToList();
                if (extratosSap.Count > 0)
                {
                    Cancelar(extratoProcessamento, barraProgresso);
                }
            });

            // Both deletions share one transaction scope, which is completed only after both calls
            // return.
            using (var controle = _controleDeTransacao.Crie())
            {
                //caso esteja tudo ok faz o processo a baixo pra excluir os registros
                var ids = extratos.Where(x => x.StatusEnum == ExtratoProcessamentoStatusEnum.Aberto).Select(x => x.Id).ToList();

                // Progress is reported as a single step (1 of 1) for the whole deletion.
                barraProgresso?.Invoke(1, 1, $"Removendo [{ids.Count}] os arquivos de extrato selecionados");

                // Lines are removed first, by the ids of statements still Aberto, before the
                // statement records themselves.
                _todosOsExtratoProcessamentoLinha.RemoverTodos(ids.ToArray());
                _todosOsExtratoProcessamento.Remover(extratos.ToArray());

                controle.Complete();
            }
        }

        /// <summary>
        /// Rejects the whole batch if any reloaded statement is not Aberto. The statements are then
        /// processed one at a time, so an exception stops the later ones while earlier ones stay
        /// processed.
        /// </summary>
        public void Processar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null)
        {
            var filtro = new Filtros.FiltraExtratoProcessamento()
            {
                ListaIds = extratoProcessamentos.Select(x => x.Id).ToList()
            };
            var extratos = ObterPor(filtro);

            //valida se todos os arquivos estão com status aberto

            var listaDeIdsNaoAbertos = extratos.Where(x => x.StatusEnum != ExtratoProcessamentoStatusEnum.Aberto)
                .Select(x => x.Id).ToList();

            if (listaDeIdsNaoAbertos.Count > 0)
            {
                var arquivosNroExtrato = string.Join(",", listaDeIdsNaoAbertos.Select(x => x));
                throw new Exception($"Arquivos(s) Nº(s) [{arquivosNroExtrato}] com status diferente de Aberto, não permitidos para Processamento!");
            }

            foreach (var extratoProcessamento in extratos)
            {
                Processar(extratoProcessamento, barraProgresso);
            }
        }

        /// <summary>
        /// Posts every eligible line of one statement to the Sbo repository. Each line is written
        /// in its own transaction. If anything throws, every Sbo entry created in this call is
        /// deleted and a wrapped exception is raised. The statement becomes Processado only when a
        /// re-read shows every eligible line has a code.
        /// </summary>
        private void Processar(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
        {
            var exatosCancelados = new List<ExtratoBancario> { };

            try
            {
                var extratoConfiguracao = _todosOsExtratoConfiguracao.ObterPor(extratoProcessamento.BancoCodigo);

                var extratoProcessamentoNoBanco = ObterPor(extratoProcessamento.Id);

                // The statement is read again from storage here to catch one that was processed
                // after the batch check.
                if (extratoProcessamentoNoBanco.StatusEnum == ExtratoProcessamentoStatusEnum.Processado)
                {
                    throw new Exception($"Arquivos(s) Nº(s) [{extratoProcessamentoNoBanco.Id}] com status diferente de Aberto, não permitidos para Processamento!");
                }

                extratoProcessamentoNoBanco.Linhas =
                    _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamentoNoBanco.Id);

                // Banks and company accounts are loaded once for all bank codes in the lines, so
                // each line resolves them from memory.
                var codigosDosBancosDosExtratos = extratoProcessamentoNoBanco.Linhas
                    .Select(b => b.Banco)
                    .ToList();
                var bancos = _todosOsBancos.ObterPor(codigosDosBancosDosExtratos).ToList();
                var contasDasEmpresas = _todasAsContasBancariasDaEmpresa.ObterTodasPor(codigosDosBancosDosExtratos);

                var totalRegistros = 0;
                var linhasDosExtratos = extratoProcessamentoNoBanco.Linhas.Count;
                var mensagem = $"Iniciando o processamento do arquivo [{extratoProcessamentoNoBanco.Id}-{extratoProcessamentoNoBanco.Descricao}]!";
                barraProgresso?.Invoke(totalRegistros, linhasDosExtratos, mensagem);
                // A file with more lines than step reports progress every step lines; smaller
                // files report each line. Example: 1,200 lines in a 64-bit process report at 500
                // and 1,000. The total counts all lines, including ones skipped below.
                var step = Environment.Is64BitProcess ? 500 : 100;

                // Only lines with a valid operation type and a positive amount are posted; the
                // rest are ignored here.
                foreach (var linha in extratoProcessamentoNoBanco.Linhas.Where(x => x.TipoDeOperacaoEnum != ExtratoTipoOperacaoEnum.Invalido && x.ValorLancamento > 0))
                {
                    totalRegistros += 1;

                    if (linhasDosExtratos > step)
                    {
                        if (totalRegistros % step == 0)
                        {
                            mensagem = $"Extrados processados {totalRegistros} de {linhasDosExtratos}";
                            barraProgresso?.Invoke(totalRegistros, linhasDosExtratos, mensagem);
                        }
                    }
                    else
                    {
                        mensagem = $"Processando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
                        barraProgresso?.Invoke(totalRegistros, linhasDosExtratos, mensagem);
                    }

                    var extratoBancario = new ExtratoBancario();

                    var banco = bancos.FirstOrDefault(b => b.Codigo == linha.Banco);
                    // A missing bank aborts the whole statement, and the catch block removes the
                    // entries already created.
                    if (banco == null) throw new Exception($"Banco [{linha.Banco}] não cadastrado no SAP");

                    PreencherContaContabilBanco(extratoProcessamentoNoBanco, contasDasEmpresas, linha, extratoBancario, banco, extratoConfiguracao);

                    // Because each line commits separately, a later failure cannot undo earlier
                    // lines through this scope. That is why created entries are also collected for
                    // deletion in the catch block.
                    using (var controle = _controleDeTransacao.Crie())
                    {
                        // By default Referencia is the accounting date as a short date string. It
                        // is replaced by the document number when PreencheRef1NumDocumento is set.
                        extratoBancario.Referencia = linha.DataContabil.Date.ToShortDateString();
                        var mensagemHistorico = linha.Historico?.Trim() ?? "";
                        if (extratoConfiguracao.ConcatenarCodigoHistoricoCategoriaLancamento)
                        {
                            // Example: Categoria "12 " and Historico " TED" give "12 - TED". With
                            // a null Categoria the result is "- TED".
                            mensagemHistorico = (linha.Categoria?.Trim() + " - " + linha.Historico?.Trim()).Trim();
                        }
                        // The fields are limited with MaxLength to 254, 29 and 20 characters, then
                        // trimmed.
                        extratoBancario.Historico = mensagemHistorico.MaxLength(254).Trim();
                        extratoBancario.CodigoExterno = linha.Ocorrencia.MaxLength(29).Trim();
                        extratoBancario.Vencimento = linha.DataContabil.Date;
                        extratoBancario.CodigoExtrato = linha.ProcessamentoId;
                        extratoBancario.Documento = linha.Documento.MaxLength(20).Trim();

                        // Any type other than Debito is recorded as a credit, and the amount is
                        // converted to double for the entry.
                        if (linha.TipoDeOperacaoEnum == ExtratoTipoOperacaoEnum.Debito)
                        {
                            extratoBancario.ValorDebito = Convert.ToDouble(linha.ValorLancamento);
                        }
                        else
                        {
                            extratoBancario.ValorCredito = Convert.ToDouble(linha.ValorLancamento);
                        }

                        if (extratoConfiguracao.PreencheRef1NumDocumento) 
                            extratoBancario.Referencia = linha.Documento;

                        var codigoItemSap = _todosOsSboExtratoBancario.Incluir(extratoBancario);
                        // The entry is recorded right after insertion, so the catch block can
                        // delete it if a later step fails.
                        exatosCancelados.Add(extratoBancario);

                        // The Sbo code is saved on the line inside the same transaction as the
                        // insert. Later checks and Remover use this code to tell whether the line
                        // was posted.
                        linha.CodigoDoExtratoNoSap = codigoItemSap;
                        _todosOsExtratoProcessamentoLinha.Atualizar(new[] { linha });

                        controle.Complete();
                    }
                }

                //validar se todas as linhas foram processadas
                var linhaProcessamento = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
                // The lines are counted from a fresh read. Any eligible line still without a
                // positive code leaves the statement Aberto by returning early.
                var totalDeLinhasComErro = linhaProcessamento.Count(c => c.TipoDeOperacaoEnum != ExtratoTipoOperacaoEnum.Invalido && c.ValorLancamento > 0 && c.CodigoDoExtratoNoSap <= 0);
                if (totalDeLinhasComErro > 0)
                    return;

                // DataDeCriacao is overwritten with the server time at which processing finished.
                extratoProcessamentoNoBanco.StatusEnum = ExtratoProcessamentoStatusEnum.Processado;
                extratoProcessamentoNoBanco.UsuarioProcesso = ObterUsuarioDoProcesso();
                extratoProcessamentoNoBanco.DataDeCriacao = _dataDoServidor.DataAgora();
                _todosOsExtratoProcessamento.Atualizar(new[] { extratoProcessamentoNoBanco });
            }
            catch (Exception ex)
            {
                // Compensating deletes undo every Sbo entry created in this call, in insertion
                // order, before the wrapped exception is raised.
                exatosCancelados.ForEach(extrato =>
                {
                    _todosOsSboExtratoBancario.Apagar(extrato);
                });

                throw new Exception($"Não foi possivel processar o Arquivo Nº {extratoProcessamento.Id}" + "\nDetalhe: " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the company bank account for a line and copies its ledger account to both the
        /// entry and the line. An account number containing a hyphen is first matched exactly,
        /// ignoring bank code. Otherwise the match also requires the bank code. The agency is
        /// compared only when the configuration asks for it. Throws if no account is found.
        /// </summary>
        private void PreencherContaContabilBanco(ExtratoProcessamento extratoProcessamento, List<ContaBancariaDaEmpresa> contasDasEmpresas, ExtratoProcessamentoLinha linha,
            ExtratoBancario extratoBancario, Banco banco, ExtratoConfiguracao extratoConfiguracao)
        {

            // A null configuration means the agency is never used for matching.
            var usarAgência = (extratoConfiguracao != null && extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria);
            var agenciaLinha = linha.Agencia?.Split('-')[0].RemoverFormatacao().TrimStart('0');
            var contaLinha = linha.Conta?.RemoverFormatacao().TrimStart('0');
            if (linha.Conta.Contains('-'))
            {
                var contaFiltrada = usarAgência
                    ? contasDasEmpresas.FirstOrDefault(c => c.NumeroDaConta == linha.Conta && c.NumeroDaAgencia == linha.Agencia)
                    : contasDasEmpresas.FirstOrDefault(c => c.NumeroDaConta == linha.Conta);

                // On a match the method returns at once, skipping the bank-code lookup below.
                if (contaFiltrada != null)
                {
                    extratoBancario.ContaCodigo = contaFiltrada.ContaContabil;
                    linha.ContaContabil = contaFiltrada.ContaContabil;
                    return;
                }
            }

            var contaLinhaSplit = linha.Conta?.Split('-')[0].TrimStart('0');

            var contaBancaria = usarAgência
                ? contasDasEmpresas.FirstOrDefault(c => c.CodigoDoBanco == banco.Codigo && c.NumeroDaConta == linha.Conta && c.NumeroDaAgencia == linha.Agencia)
                : contasDasEmpresas.FirstOrDefault(c => c.CodigoDoBanco == banco.Codigo && c.NumeroDaConta == linha.Conta);

            // For this statement bank code the earlier match is discarded. The first account
            // registered for the bank's country and code is used instead, and its number and
            // agency overwrite the line's values.
            if (extratoProcessamento.BancoCodigo == "10002")
            {
                contaBancaria = _todasAsContasBancariasDaEmpresa.ObterPorBanco(banco.Pais, banco.Codigo).FirstOrDefault();
                linha.Conta = contaBancaria?.NumeroDaConta;
                linha.Agencia = contaBancaria?.NumeroDaAgencia;
            }

            // The message shows the line's account, which the override above may have replaced
            // with null.
            if (contaBancaria == null)
                throw new Exception($"Conta bancária [{linha.Conta}] não cadastrada para o banco [{linha.Banco}]");

            extratoBancario.ContaCodigo = contaBancaria.ContaContabil;
            linha.ContaContabil = contaBancaria.ContaContabil;
        }

        /// <summary>
        /// Cancels processing for statements that are all Processado. The batch is rejected if any
        /// reloaded statement has another status. They are then passed one by one to the
        /// single-statement Cancelar.
        /// </summary>
        public void Cancelar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null)
        {
            var filtro = new Filtros.FiltraExtratoProcessamento()
            {
                ListaIds = extratoProcessamentos.Select(x => x.Id).ToList()
            };
            var extratos = ObterPor(filtro);

            //valida se todos os arquivos estão com status processado
            var listaDeIdsNaoprocessados = extratos.Where(x => x.StatusEnum != ExtratoProcessamentoStatusEnum.Processado).Select(x => x.Id).ToList();
            if (listaDeIdsNaoprocessados.Count > 0)
            {
                var arquivosNroExtrato = string.Join(",", listaDeIdsNaoprocessados.Select(x => x));
                throw new Exception($"Arquivo Nº [{arquivosNroExtrato}] com status diferente de Processado, não permitidos para o cancelamento do processamento!");
            }

            foreach (var extratoProcessamento in extratos)
            {
                Cancelar(extratoProcessamento, barraProgresso);
            }
        }
    }
}
