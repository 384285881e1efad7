/*
 * Imports bank-statement movements into new ExtratoProcessamento records, either from one
 * statement file or by calling a bank web service day by day. In file mode the shared
 * _extratoArquivo reader is loaded, checked for a prior import, branch tax IDs, bank code and
 * non-empty content, then turned into a single record. In API mode the shared
 * _extratoBancarioOnline client is reconfigured and called once per day of each origin's date
 * range. Per-day failures are collected as messages instead of stopping the run. Both modes fill
 * the record's lines through ObterLinhasDaImportacaoDeMovimentoDeExtratoBancario.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// The mode is chosen by the origin list alone: when it is null the file path runs and any
        /// failure throws out of the method; otherwise fileName is not required and errors are
        /// gathered in the returned list.
        /// </summary>
        Tuple<List<ExtratoProcessamento>, List<string>> ObterNovoImportacaoDeMovimentoDeExtratoBancario(ExtratoConfiguracao extratoConfiguracao = null, string fileName = null,
            List<OrigemDeImportacaoDeExtratoApi> listaDeOrigemDeImportacaoDeCartaoExtratoApis = null, Action<int, int, string> barraProgresso = null)
        {
            var listaExtrado = new List<ExtratoProcessamento>();
            var listaDeErrosNosProcessamentosOnline = new List<string>();

            if (listaDeOrigemDeImportacaoDeCartaoExtratoApis == null)
            {
                // Checked before FileInfo and hashing, which need a real path.
                if (String.IsNullOrEmpty(fileName)) throw new Exception("Arquivo não informado");

                var fileInfo = new FileInfo(fileName);
                var hashCodeDoArquivo = _servicoDeInfraArquivo.ObterHashCodeDoArquivo(fileName);

                // A null configuration also lands here through the null-conditional chain, so this
                // check guards every later use of extratoConfiguracao in this branch.
                if (String.IsNullOrEmpty(extratoConfiguracao?.Layout?.Trim())) throw new Exception("Nehum Layout de extrato configurado para esse banco");


                // The reader is a shared field, so earlier transactions must be cleared before
                // reading or they would be mixed into this import.
                _extratoArquivo.ListaExtratoTransacao.Clear();
                _extratoArquivo.LayoutDeExtrato = extratoConfiguracao.Layout;
                _extratoArquivo.BancoDoContrato = extratoConfiguracao.BancoCodigo;


                barraProgresso?.Invoke(0, 1, "Aguarde...Lendo os dados do arquivo [" + fileName + "].....");
                _extratoArquivo.LeiaArquivoDeExtrato(fileName);

                // The prior-import check uses the file name, the statement date read from the file
                // and the content hash, so it must run after LeiaArquivoDeExtrato has filled
                // DataDoArquivo.
                ValidaSeExisteRetornoParaArquivo(fileInfo.Name, _extratoArquivo.DataDoArquivo.Date, extratoConfiguracao, hashCodeDoArquivo);
                ValidaCnpjsDoArquivoComAsFiliaisDoSap(_extratoArquivo.ListaExtratoTransacao, fileName, extratoConfiguracao);

                // Both codes are compared as integers, so "001" in the file matches "1" in the
                // configuration; int.Parse throws FormatException if either is not numeric.
                var codigoDoBancoNoArquivo = int.Parse(_extratoArquivo.Banco);
                var codigoDoBancoNaConfiguracao = int.Parse(extratoConfiguracao.BancoCodigo);
                if (!codigoDoBancoNoArquivo.Equals(codigoDoBancoNaConfiguracao)) throw new Exception(String.Format("O arquivo [{0}] não se refere ao banco [{1} - {2}] selecionado, ", fileName, codigoDoBancoNaConfiguracao, extratoConfiguracao.BancoNome) + $"verifique o banco selecionado");
                if (!_extratoArquivo.ListaExtratoTransacao.Any()) throw new Exception("O arquivo de extrato bancário importado não possui registros de movimentação financeira");

                // The bank layout is only used in file mode; the API path passes null here and
                // supplies its API record instead.
                var layoutDeExtrato = _servicoDeExtratoBancario.ObterLayoutDoBanco(extratoConfiguracao.BancoCodigo, extratoConfiguracao.Layout);

                var categorias = _servicoDeExtratoConfiguracao.ObterCategoriasPor(new[] { extratoConfiguracao.Id });

                // The record takes the statement date and opening balance read from the file, the
                // file's creation date and the hash used in the duplicate check above.
                var novoExtraPro = ObterNovoExtratoProcessamento(extratoConfiguracao.BancoCodigo, _extratoArquivo.DataDoArquivo, fileInfo.Name, fileInfo.CreationTime.Date, _extratoArquivo.SaldoInicial, hashCodeDoArquivo);
                barraProgresso?.Invoke(0, 1, "Formatando as linhas do arquivo [" + fileName + "].....");
                ObterLinhasDaImportacaoDeMovimentoDeExtratoBancario(extratoConfiguracao, novoExtraPro, _extratoArquivo.ListaExtratoTransacao, categorias, layoutDeExtrato, null);

                listaExtrado.Add(novoExtraPro);
            }
            else
            {
                var contadorArquivos = 0;

                // Every 20th request, counted across all origins rather than per origin, sleeps
                // 15000 ms before calling the service; the counter then restarts, so the pauses
                // fall on requests 20, 40, 60 and so on.
                const int numeroDeTentativasAPartirDoSegundaArquivo = 20;
                const int tempoDaPausa = 15000;

                var contadorRequisicoes = 0;
                var contadorOrigemDeImportacaoDeCartaoExtratoApis = 0;

                foreach (var origemDeImportacaoDeCartaoExtratoApis in listaDeOrigemDeImportacaoDeCartaoExtratoApis)
                {
                    // Each day from DataDeOperacaoInicial to DataDeOperacaoFinal inclusive gets
                    // its own request; if the start is after the end, the origin makes no request.
                    var dataDeOperacao = origemDeImportacaoDeCartaoExtratoApis.DataDeOperacaoInicial;
                    contadorOrigemDeImportacaoDeCartaoExtratoApis++;
                    // The configuration passed to the method is replaced by each origin's own, so
                    // in API mode the argument is not used.
                    extratoConfiguracao = origemDeImportacaoDeCartaoExtratoApis.ExtratoConfiguracao;
                    while (dataDeOperacao <= origemDeImportacaoDeCartaoExtratoApis.DataDeOperacaoFinal)
                    {
                        // Every path through this try, including both catches, advances
                        // dataDeOperacao by one day, which is what ends the while loop.
                        try
                        {
                            contadorRequisicoes++;
                            if (contadorRequisicoes >= numeroDeTentativasAPartirDoSegundaArquivo)
                            {
                                Thread.Sleep(tempoDaPausa);
                                contadorRequisicoes = 0;
                            }

                            // Only when the API record defines a file-name template, the expected
                            // name is built and checked for a prior import before any web request,
                            // so an already-imported day is skipped without calling the service.
                            if (!String.IsNullOrEmpty(origemDeImportacaoDeCartaoExtratoApis.ExtratoBancarioOnlineApi?.TemplateNomeArquivo))
                            {
                                try
                                {
                                    // The API's CodigoApi fills the template's {Layout} slot.
                                    var nomeDoArquivoPeloTemPlate = ObterTemPlateNomeArquivo(origemDeImportacaoDeCartaoExtratoApis.ExtratoBancarioOnlineApi?.TemplateNomeArquivo,
                                        dataDeOperacao,
                                        origemDeImportacaoDeCartaoExtratoApis.BancoCodigo, origemDeImportacaoDeCartaoExtratoApis.ExtratoBancarioOnlineApi.CodigoApi);
                                    ValidaSeExisteRetornoParaArquivo(nomeDoArquivoPeloTemPlate, dataDeOperacao, extratoConfiguracao, null);
                                }
                                catch (Exception e)
                                {
                                    // A day already imported, or any failure while building its
                                    // name, is logged and skipped.
                                    listaDeErrosNosProcessamentosOnline.Add($"Erro [{e.Message}] no processamento do Banco [{origemDeImportacaoDeCartaoExtratoApis.DescricaoApi}] Data [{dataDeOperacao:dd/MM/yyyy}]");
                                    dataDeOperacao = dataDeOperacao.AddDays(1);
                                    continue;
                                }
                            }

                            // Rebuilt each day as a new list of new objects, so certificate
                            // parameters appended later in PreencherCertificadoSeNecessario start
                            // again from the configuration's parameters on each request.
                            var parametrosApi = extratoConfiguracao.ParametrosApi.SelectMany(x =>
                            {
                                return new List<IParametroApi> { new ParametroApi { Nome = x.Nome, Valor = x.Valor } };
                            }).ToList();

                            // Branches are reloaded on every day's request.
                            var filiais = _todasAsFiliais.ObterTodas(null);

                            var contasApi = extratoConfiguracao.Contas.SelectMany(x =>
                            {
                                var v = new List<ContasApi> {
                                    new ContasApi
                                    {
                                        Agencia = x.Agencia
                                        , Conta = x.Conta
                                        , CpfCnpjDaFilial = !String.IsNullOrEmpty(filiais?.FirstOrDefault(f=>f.Codigo == x.CodigoDaFilial)?.Cnpj) ? filiais?.FirstOrDefault(f=>f.Codigo == x.CodigoDaFilial)?.Cnpj : filiais?.FirstOrDefault(f=>f.Codigo == x.CodigoDaFilial)?.Cpf
                                    } };

                                return v;
                            }).ToList();




                            // The client is a shared field reused for every day, so its
                            // transactions are cleared and every request setting is assigned again
                            // before each call.
                            _extratoBancarioOnline.ExtratoTransacoes.Clear();
                            _extratoBancarioOnline.BancoCodigo = origemDeImportacaoDeCartaoExtratoApis.BancoCodigo;
                            _extratoBancarioOnline.ChaveAutenticacao1 = origemDeImportacaoDeCartaoExtratoApis.ChaveAutenticacao1Api;
                            _extratoBancarioOnline.ChaveAutenticacao2 = origemDeImportacaoDeCartaoExtratoApis.ChaveAutenticacao2Api;
                            _extratoBancarioOnline.ChaveAutenticacao3 = origemDeImportacaoDeCartaoExtratoApis.ChaveAutenticacao3Api;
                            // Start and end are the same day, so each call covers exactly one day.
                            _extratoBancarioOnline.DataInicial = dataDeOperacao;
                            _extratoBancarioOnline.DataFinal = dataDeOperacao;
                            _extratoBancarioOnline.CodigoApi = origemDeImportacaoDeCartaoExtratoApis.VersaoApi;
                            _extratoBancarioOnline.WsUriRegistro = origemDeImportacaoDeCartaoExtratoApis.UrlProcessoApi;
                            _extratoBancarioOnline.WsUriToken = origemDeImportacaoDeCartaoExtratoApis.UrlTokenApi;
                            _extratoBancarioOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)origemDeImportacaoDeCartaoExtratoApis.TipoAmbienteApi;
                            _extratoBancarioOnline.ParametrosApi = parametrosApi;
                            _extratoBancarioOnline.ContasApi = contasApi;
                            // Runs before the request so the certificate and its parameters are in
                            // place; its exceptions reach the catch below and cost only this day.
                            PreencherCertificadoSeNecessario(extratoConfiguracao, origemDeImportacaoDeCartaoExtratoApis.ExtratoBancarioOnlineApi, _extratoBancarioOnline);

                            // Progress advances by origin index against the number of origins, not
                            // by day.
                            barraProgresso?.Invoke(contadorOrigemDeImportacaoDeCartaoExtratoApis, listaDeOrigemDeImportacaoDeCartaoExtratoApis.Count, $"Aguarde...Fazendo a requisição no WebService para o Banco [{origemDeImportacaoDeCartaoExtratoApis.BancoCodigo} - {origemDeImportacaoDeCartaoExtratoApis.BancoNome}] na data [{dataDeOperacao:dd/MM/yyyy}]...");
                            _extratoBancarioOnline.ProcessarNoWebService(new List<IDocumento>(), EnumTipoProcessoWebService.ExtratoBancarioOnline);

                            ValidaCnpjsDoArquivoComAsFiliaisDoSap(_extratoBancarioOnline.ExtratoTransacoes, fileName, extratoConfiguracao);

                            var codigoDoBancoNoArquivo = int.Parse(_extratoBancarioOnline.BancoCodigo);
                            var codigoDoBancoNaConfiguracao = int.Parse(extratoConfiguracao.BancoCodigo);
                            if (!codigoDoBancoNoArquivo.Equals(codigoDoBancoNaConfiguracao)) throw new Exception(String.Format("O arquivo [{0}] não se refere ao banco [{1} - {2}] selecionado, ", _extratoBancarioOnline.NomeDoArquivo, codigoDoBancoNaConfiguracao, extratoConfiguracao.BancoNome) + $"verifique o banco selecionado");
                            // A day with no transactions is skipped without counting as an
                            // imported file and without saving the token below.
                            if (_extratoBancarioOnline.ExtratoTransacoes.Count <= 0)
                            {
                                dataDeOperacao = dataDeOperacao.AddDays(1);
                                continue;
                            }

                            // A second prior-import check uses the name and date the service
                            // actually returned; it has no hash because no file was read.
                            ValidaSeExisteRetornoParaArquivo(_extratoBancarioOnline.NomeDoArquivo, _extratoBancarioOnline.DataDoArquivo, origemDeImportacaoDeCartaoExtratoApis.ExtratoConfiguracao, null);


                            // The online statement carries no opening balance, so it starts at zero.
                            var novoExtraPro = ObterNovoExtratoProcessamento(_extratoBancarioOnline.BancoCodigo, dataDeOperacao, _extratoBancarioOnline.NomeDoArquivo, _extratoBancarioOnline.DataDoArquivo, 0m, null);
                            barraProgresso?.Invoke(contadorOrigemDeImportacaoDeCartaoExtratoApis, listaDeOrigemDeImportacaoDeCartaoExtratoApis.Count, "Formatando as linhas do arquivo [" + _extratoBancarioOnline.NomeDoArquivo + "].....");
                            // Categories are read again for every day that produced transactions.
                            var categorias = _servicoDeExtratoConfiguracao.ObterCategoriasPor(new[] { extratoConfiguracao.Id });
                            // The layout argument is null here; the API record is passed in its
                            // place.
                            ObterLinhasDaImportacaoDeMovimentoDeExtratoBancario(extratoConfiguracao, novoExtraPro, _extratoBancarioOnline.ExtratoTransacoes, categorias, null, origemDeImportacaoDeCartaoExtratoApis.ExtratoBancarioOnlineApi);

                            listaExtrado.Add(novoExtraPro);
                            // Counts days that produced a record; checked after the loop.
                            contadorArquivos++;
                            dataDeOperacao = dataDeOperacao.AddDays(1);
                            // Copies the token and its validity from the client back into the
                            // configuration and saves them through AtualizarDadosApi, only after a
                            // day that produced a record.
                            extratoConfiguracao.TokenApi = _extratoBancarioOnline.Token;
                            extratoConfiguracao.ValidadeTokenApi = _extratoBancarioOnline.ValidadeToken;
                            _servicoDeExtratoConfiguracao.AtualizarDadosApi(extratoConfiguracao);
                        }
                        catch (Exception e)
                        {
                            // A failure on any step of the day, including a bank mismatch or a
                            // certificate problem, is recorded with the API description and date,
                            // and the loop moves on to the next day.
                            listaDeErrosNosProcessamentosOnline.Add($"Erro [{e.Message}] no processamento do Banco [{origemDeImportacaoDeCartaoExtratoApis.DescricaoApi}] Data [{dataDeOperacao:dd/MM/yyyy}]");
                            dataDeOperacao = dataDeOperacao.AddDays(1);
                        }
                    }

                }

                // The comparison value comes from the To extension applied to decimal zero.
                if (contadorArquivos == 0m.To<int>())
                {
                    // The message reports only the first origin's period and description, even
                    // when several origins were processed.
                    var primeiraConfiguracaoApi = listaDeOrigemDeImportacaoDeCartaoExtratoApis.FirstOrDefault();
                    listaDeErrosNosProcessamentosOnline.Add($"Nenhum arquivo importado para o WebService no período [{primeiraConfiguracaoApi?.DataDeOperacaoInicial:d} - {primeiraConfiguracaoApi?.DataDeOperacaoFinal:d}] / Parametros {primeiraConfiguracaoApi?.DescricaoApi}!");
                }
            }

            // In file mode the error list is returned empty, since that path throws instead of
            // collecting messages.
            return new Tuple<List<ExtratoProcessamento>, List<string>>(listaExtrado, listaDeErrosNosProcessamentosOnline);
        }

        private void PreencherCertificadoSeNecessario(ExtratoConfiguracao extratoConfiguracao, IExtratoBancarioOnlineApi apiRegistro, IExtratoBancarioOnline extratoBancarioOnline)
        {
            // Nothing is added when the API record does not enable a certificate.
            if (!apiRegistro.HabilitaCertificado) return;

            // The certificate is looked up by the code stored in the statement configuration.
            var certificado = _servicoCertificado.ObterPor(extratoConfiguracao.CertificadoApi);
            if (certificado == null)
            {
                throw new Exception(
                    $"O Certifciado de Código [{extratoConfiguracao.CertificadoApi}], Vinculado a Concifuração de extrato do banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}] não foi encontrato!");
            }
            // Compared to the local current time.
            if (certificado.DataDeExpiracao < DateTime.Now)
            {
                throw new Exception(
                    $"O Certifciado de Código [{extratoConfiguracao.CertificadoApi}], Vinculado a Concifuração de extrato do banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}] não foi encontrato, está vencido!");
            }

            // The certificate file bytes are sent Base64-encoded under CERTIFICADO, with its
            // password under CERTIFICADOSENHA, and appended to the parameters already set on the
            // client.
            var parametros = new List<IParametroApi>
            {
                new ParametroApi
                {
                    Nome = "CERTIFICADO",
                    Valor = Convert.ToBase64String(certificado.Arquivo.Conteudo)
                },
                new ParametroApi
                {
                    Nome = "CERTIFICADOSENHA",
                    Valor = certificado.SenhaCertificado
                }
            };

            if (parametros.Any()) extratoBancarioOnline.ParametrosApi.AddRange(parametros);
            // The loaded X509 certificate is attached to the client; a null result throws below.
            extratoBancarioOnline.Certificado = _todosOsCertificado.CarregarX509Certificado(certificado);

            if (extratoBancarioOnline.Certificado == null)
            {
                throw new Exception(
                    $"Erro: Não foi possivel carregar o Certificado de Código [{extratoConfiguracao.CertificadoApi}], Vinculado a Configuração de extrato do banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}] não foi encontrado!");
            }
        }

        /// <summary>
        /// Replaces each placeholder everywhere it occurs; for example, template
        /// "{BancoCodigo}-{Layout}-{DataOperacao}.txt" with bank "001" and layout "V2" becomes
        /// "001-V2-" followed by the day's eight-digit year, month and day, then ".txt".
        /// </summary>
        string ObterTemPlateNomeArquivo(string templateNomeArquivo, DateTime dataDaOperadao, string bancoCodigo, string layout)
        {
            var novoValor = templateNomeArquivo.Replace("{BancoCodigo}", bancoCodigo);
            novoValor = novoValor.Replace("{Layout}", layout);
            // The date is written as yyyyMMdd with no separators.
            novoValor = novoValor.Replace("{DataOperacao}", dataDaOperadao.ToString("yyyyMMdd"));

            return novoValor;
        }
    }
}
