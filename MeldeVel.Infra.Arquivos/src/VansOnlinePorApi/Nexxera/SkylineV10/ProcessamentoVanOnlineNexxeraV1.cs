/*
 * Exchanges files with an online file-exchange service over REST through a communicator that runs
 * each HTTP request. ProcessarNoWebService picks one of three paths from ProcessoWebService:
 * upload, listing and download, or making files available for download again. Each path first
 * loads token, base address, keys, environment and certificate from IntegracaoVanOnline into the
 * communicator, then works through ArquivosVan. Upload updates the existing entries in place.
 * Download replaces them with one result entry per attempted file. Upload and download both take
 * two requests per file: one asks for an authorization holding a url, and the second sends or
 * fetches the file at that url.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using EnumTipoProcessoWebService = MeldeVel.Infra.Arquivos.ProcessamentoOnline.EnumTipoProcessoWebService;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    /// <summary>
    /// https://api.skydrive-nexxera.com.br/swagger/
    /// https://app.swaggerhub.com/apis/Nexxera-T20/T20_Sky_API/1.0.0#/
    /// </summary>
    public class ProcessamentoVanOnlineNexxeraV1 : BaseIntegracaoVanOnline
    {
        /// <summary>
        /// Sets the communicator that carries out every request below and the API description whose
        /// BancoCodigo appears in the unsupported-process error.
        /// </summary>
        public ProcessamentoVanOnlineNexxeraV1()
        {
            ComunicadorWebService = new IntegracaoVanOnlineNexxeraComunicadorV1();
            IntegracaoVanOnlineApi = new IntegracaoVanOnlineNexxeraApiV1();
        }

        /// <summary>
        /// Each supported process loads the connection data before its step runs and returns
        /// ArquivosVan as that step left it. Any other process value throws, naming the process
        /// description and the bank code.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.IntegrarComVanOnline:
                    PreencherDadosParaComunicacao();
                    EnviarArquivos();
                    return ArquivosVan;
                case EnumTipoProcessoWebService.ConsultarVanOnline:
                    PreencherDadosParaComunicacao();
                    BaixarArquivosDisponiveis();
                    return ArquivosVan;
                case EnumTipoProcessoWebService.RedisponibilizarDownloadVanOnline:
                    PreencherDadosParaComunicacao();
                    RedisponibilizarArquivosParaDownload();
                    return ArquivosVan;
            }
            throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para o banco [" + IntegracaoVanOnlineApi.BancoCodigo + "]!");
        }

        /// <summary>
        /// Sends the names of the files in IntegracaoVanOnline.ArquivosVan as a JSON array in a PUT
        /// to the unread endpoint. Status 200 or 201 ends quietly. Any other status is read as an
        /// error body and thrown with its code and message, so nothing is recorded per file.
        /// </summary>
        private void RedisponibilizarArquivosParaDownload()
        {
            PreencherDadosParaComunicacao();

            ComunicadorWebService.Identificador = ProcessoVanEnum.RedisponibilizarDownload.To<int>().ToString();
            var uriMetodo = "api/v1/files/unread";
            var bodyRedisponibilizar = new JsonArray();
            // The body holds names only, in list order; two entries "A.RET" and "B.RET" give
            // ["A.RET","B.RET"].
            IntegracaoVanOnline.ArquivosVan.ForEach(a => bodyRedisponibilizar.Add(a.FileName));

            var response = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.PUT, bodyRedisponibilizar, uriMetodo);

            RetornoErroVanNexxeraV10 respostaErro = null;
            switch ((int)response.StatusCode)
            {
                case 200:
                case 201:
                    break;
                default:
                    {
                        // The status number replaces any code in the body, so a 404 reply reports
                        // "404" together with the service's message.
                        respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(response);
                        respostaErro.ErroCodigo = response.StatusCode.To<int>().ToString();
                        break;
                    }
            }

            if (respostaErro != null)
            {
                throw new Exception($"Erro: [{respostaErro.ErroCodigo} - {respostaErro.message}], Na tentativa de redisponibilizar os arquivos para downloads");
            }
        }

        /// <summary>
        /// Per-file failures are written onto the entry as ErroNoProcesso and a "code-message"
        /// text, and the loop moves on, so one rejected file does not stop the others.
        /// </summary>
        private void EnviarArquivos()
        {
            foreach (var arquivoVan in ArquivosVan)
            {
                // Reloaded on every pass because the upload step below overwrites
                // ChaveAutenticacao3 with a file name; without this, the next file's authorization
                // request would carry the previous file's name.
                PreencherDadosParaComunicacao();
                var uriMetodo = "api/v1/requests/upload";
                ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.SolicitarUpload.To<int>().ToString();
                // The first POST asks for an upload authorization for this file's path; a 200 or
                // 201 reply carries the url that the file goes to.
                var responseAutorizacao = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.POST, arquivoVan.FilePath, uriMetodo);

                RequisicaoDowloadUploadVanNexxeraV10 autorizacaoUpload = null;
                RetornoErroVanNexxeraV10 respostaErro = null;
                switch ((int)responseAutorizacao.StatusCode)
                {
                    case 200:
                    case 201:
                        autorizacaoUpload = new JsonDeserializer().Deserialize<RequisicaoDowloadUploadVanNexxeraV10>(responseAutorizacao);
                        break;
                    default:
                        {
                            respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(responseAutorizacao);
                            respostaErro.ErroCodigo = responseAutorizacao.StatusCode.To<int>().ToString();
                            break;
                        }
                }

                if (respostaErro != null)
                {
                    arquivoVan.ErroNoProcesso = true;
                    arquivoVan.MensagemErro = $"{respostaErro.ErroCodigo}-{respostaErro.message}";
                }
                else
                {
                    // The authorization's url becomes the target of the second POST, and the same
                    // response variable is reused for that reply.
                    uriMetodo = autorizacaoUpload.url;
                    ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.RealizarUpload.To<int>().ToString();
                    ComunicadorWebService.ChaveAutenticacao3 = arquivoVan.FileName;
                    responseAutorizacao = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.POST, arquivoVan.FilePath, uriMetodo);

                    switch ((int)responseAutorizacao.StatusCode)
                    {
                        case 200:
                        case 201:
                            {
                                // A successful upload clears any error text the entry carried from
                                // an earlier run.
                                arquivoVan.ErroNoProcesso = false;
                                arquivoVan.MensagemErro = string.Empty;
                                break;
                            }
                        default:
                            {
                                respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(responseAutorizacao);
                                respostaErro.ErroCodigo = responseAutorizacao.StatusCode.To<int>().ToString();
                                arquivoVan.ErroNoProcesso = true;
                                arquivoVan.MensagemErro = $"{respostaErro.ErroCodigo}-{respostaErro.message}";
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the caller having already loaded the connection data. The date range goes into
        /// the query with two-digit day and month and a four-digit year, separated by hyphens. A
        /// listing error or an empty listing throws and ends the whole consultation.
        /// </summary>
        private void BaixarArquivosDisponiveis()
        {
            var uriMetodo = $"api/v1/files?initial_date={IntegracaoVanOnline.DataInicial:dd-MM-yyyy}&final_date={IntegracaoVanOnline.DataFinal:dd-MM-yyyy}";
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.ListaArquivos.To<int>().ToString();
            var response = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.GET, null, uriMetodo);

            List<RetornoSucessoVanNexxeraV10> arquivosDisponiveis = null;
            RetornoErroVanNexxeraV10 respostaErro = null;
            switch ((int)response.StatusCode)
            {
                case 200:
                case 201:
                    {
                        var usa = new CultureInfo("pt-BR");
                        var deserializer = new JsonDeserializer() { Culture = usa };
                        var respostaSuceso = deserializer.Deserialize<RetornoSucessoVanNexxeraV10>(response);
                        // The reply wraps the entries in result; a missing body or result becomes
                        // an empty list. Only entries with in_mailbox set are kept, so files that
                        // are listed but not in the mailbox are ignored.
                        arquivosDisponiveis = respostaSuceso?.result ?? new List<RetornoSucessoVanNexxeraV10>();
                        arquivosDisponiveis = arquivosDisponiveis.Where(x => x.in_mailbox == true).ToList();
                        break;
                    }
                default:
                    {
                        respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(response);
                        respostaErro.ErroCodigo = response.StatusCode.To<int>().ToString();
                        break;
                    }
            }
            if (respostaErro != null)
            {
                throw new Exception(respostaErro.ErroCodigo + "-" + respostaErro.message);
            }

            // Reached only on success, because every error path has already thrown at the check
            // above, so arquivosDisponiveis is not null here.
            if (!arquivosDisponiveis.Any())
                throw new Exception("Nenhum arquivo disponivel na VAN");

            FazerDownloadsDosArquivosNecessarios(arquivosDisponiveis);
        }

        /// <summary>
        /// The first ArquivosVan entry serves as the template: it supplies the process type, bank,
        /// branch, account and target folder for every download. If no template is obtained, the
        /// method returns and ArquivosVan stays as it was.
        /// </summary>
        private void FazerDownloadsDosArquivosNecessarios(List<RetornoSucessoVanNexxeraV10> arquivosDisponiveis)
        {
            // The copy is taken before the list is cleared, so the template survives the Clear
            // below.
            var primeiroArquivoVan = ArquivosVan.FirstOrDefault().Copy2();

            //requisiçao padrão para os retornos
            if (primeiroArquivoVan == null) return;

            var arquivosParaDownload = FiltrarArquivosDisponiveisParaDownloads(primeiroArquivoVan, arquivosDisponiveis);

            // From here on, ArquivosVan holds only results. Each matched file adds one entry,
            // either an authorization error entry or the outcome of its download.
            ArquivosVan.Clear();

            foreach (var arquivosParabaixa in arquivosParaDownload)
            {
                PreencherDadosParaComunicacao();
                // A null authorization means the failure has already been added to ArquivosVan, so
                // the download is skipped for that file.
                var requisicaoDownloads = ObterAutorizacaoParaDownload(arquivosParabaixa, primeiroArquivoVan);

                //primeiro autoriza
                if (requisicaoDownloads == null) continue;

                RealizarDownloadDoArquivo(primeiroArquivoVan, arquivosParabaixa, requisicaoDownloads);
            }
        }

        /// <summary>
        /// Downloads one authorized file, saves it under the template's folder and adds a new entry
        /// for it to ArquivosVan. The new entry receives the HTTP error, if there is one.
        /// </summary>
        private void RealizarDownloadDoArquivo(ArquivoVan arquivoVan, RetornoSucessoVanNexxeraV10 arquivoParabaixa, RequisicaoDowloadUploadVanNexxeraV10 requisicaoDownloads)
        {
            var uriMetodo = requisicaoDownloads.url;
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.RealizarDownloads.To<int>().ToString();
            // The file name goes to the communicator along with the authorized url, and the
            // reply's raw bytes are the file content.
            var response = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.GET, arquivoParabaixa.filename, uriMetodo);

            RetornoErroVanNexxeraV10 respostaErro = null;
            // The saved entry starts from Copy2 of the template. This method sets only its name,
            // date, path and error fields, and for statements its branch and account.
            var arquivoVanSalvo = arquivoVan.Copy2();
            switch ((int)response.StatusCode)
            {
                case 200:
                case 201:
                    {
                        // These assignments change the template passed in, not the saved entry,
                        // whose error fields are set further down.
                        arquivoVan.ErroNoProcesso = false;
                        arquivoVan.MensagemErro = string.Empty;
                        break;
                    }
                default:
                    {
                        respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(response);
                        respostaErro.ErroCodigo = response.StatusCode.To<int>().ToString();
                        break;
                    }
            }

            arquivoVanSalvo.FileName = arquivoParabaixa.filename;
            arquivoVanSalvo.ErroNoProcesso = false;
            arquivoVanSalvo.MensagemErro = string.Empty;
            // Without a listing date, the start of the requested range is used. A date_time that
            // the listing did not supply stays at DateTime.MinValue, the default for DateTime. Day
            // 7 and month 3 become "07/03", followed by the year padded to four digits.
            var dataRecepacao = IntegracaoVanOnline.DataInicial.ToString("dd/MM/yyyy");

            if (arquivoParabaixa.date_time != DateTime.MinValue)
            {
                int ano = arquivoParabaixa.date_time.Year, mes = arquivoParabaixa.date_time.Month, dia = arquivoParabaixa.date_time.Day;
                dataRecepacao = string.Format("{0:00}/{1:00}/{2:0000}", dia, mes, ano);
            }

            arquivoVanSalvo.DataArquivo = dataRecepacao;

            if (respostaErro != null)
            {
                arquivoVanSalvo.ErroNoProcesso = true;
                arquivoVanSalvo.MensagemErro = $"{respostaErro.ErroCodigo}-{respostaErro.message}";
            }
            else
            {
                try
                {
                    // The downloaded name must be a bare file name; it is joined to the template's
                    // FilePath, which serves as the folder.
                    var caminhoPath = CombinarCaminhoDoArquivo(arquivoVan.FilePath, arquivoParabaixa.filename);
                    arquivoVanSalvo.FilePath = caminhoPath;

                    // File.Create replaces an existing file of the same name. Null RawBytes makes
                    // the MemoryStream constructor throw, which the catch below records on the
                    // entry.
                    var arquivoBytes = response.RawBytes;
                    using (var stream = new MemoryStream(arquivoBytes))
                    {
                        var fileStream = File.Create(arquivoVanSalvo.FilePath);
                        stream.WriteTo(fileStream);
                        fileStream.Close();
                    }

                    // For statements, branch and account come from the third and fourth
                    // underscore-separated parts of the name: "EXT_341_1234_56789_01.RET" gives
                    // "1234" and "56789". A name with fewer than four parts throws
                    // IndexOutOfRangeException, which is caught below.
                    if (arquivoVanSalvo.ProcessoVan == ProcessoVanEnum.RetornoExtrato)
                    {
                        var split = arquivoParabaixa.filename.Split('_');
                        arquivoVanSalvo.Agencia = split[2];
                        arquivoVanSalvo.ContaBancaria = split[3];
                    }
                }
                catch (Exception e)
                {
                    arquivoVanSalvo.ErroNoProcesso = true;
                    arquivoVanSalvo.MensagemErro = e.Message;
                }
            }

            // Added in every case, so each authorized file produces exactly one result entry.
            ArquivosVan.Add(arquivoVanSalvo);
        }

        /// <summary>
        /// Rejects any name that Path.GetFileName would change, which means any name with a
        /// directory part, as well as null, empty, "." and "..". "sub/COB_1.RET" throws;
        /// "COB_1.RET" becomes the folder joined with "COB_1.RET".
        /// </summary>
        private static string CombinarCaminhoDoArquivo(string pasta, string nomeArquivo)
        {
            var nome = Path.GetFileName(nomeArquivo);
            if (string.IsNullOrEmpty(nome) || nome != nomeArquivo || nome == "." || nome == "..")
                throw new InvalidOperationException($"Nome de arquivo inválido: [{nomeArquivo}]");
            return Path.Combine(pasta, nome);
        }

        /// <summary>
        /// POSTs the file name to the download-request endpoint. A 200 or 201 reply returns the
        /// authorization with its url. Otherwise, an error entry is added to ArquivosVan and null
        /// is returned.
        /// </summary>
        private RequisicaoDowloadUploadVanNexxeraV10 ObterAutorizacaoParaDownload(RetornoSucessoVanNexxeraV10 arquivoParabaixa, ArquivoVan primeiroArquivoVan)
        {
            //depois autoriza
            var uriMetodo = "api/v1/requests/download";
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.SolicitarDownloads.To<int>().ToString();
            var response = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.POST, arquivoParabaixa.filename, uriMetodo);

            RequisicaoDowloadUploadVanNexxeraV10 autorizacaoDownload = null;
            RetornoErroVanNexxeraV10 respostaErro = null;
            switch ((int)response.StatusCode)
            {
                case 200:
                case 201:
                    autorizacaoDownload = new JsonDeserializer().Deserialize<RequisicaoDowloadUploadVanNexxeraV10>(response);
                    break;
                default:
                    {
                        respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(response);
                        respostaErro.ErroCodigo = response.StatusCode.To<int>().ToString();
                        break;
                    }
            }

            if (respostaErro != null)
            {
                // Built new rather than copied from the template, so the entry carries only the
                // bank, the file name and the error, with no path or date.
                var arquivoVanComErro = new ArquivoVan()
                {
                    Banco = primeiroArquivoVan.Banco,
                    FileName = arquivoParabaixa.filename,
                    ErroNoProcesso = true,
                    MensagemErro = $"{respostaErro.ErroCodigo}-{respostaErro.message}"
                };
                ArquivosVan.Add(arquivoVanComErro);
                return null;
            }
            return autorizacaoDownload;
        }

        /// <summary>
        /// Builds six name patterns from the template's bank, branch and account, and keeps the
        /// listed files whose upper-cased names contain any of them. The patterns mix values cut at
        /// the first '-', NoSimbols forms, and forms with or without leading zeros. With Banco
        /// "001", Agencia "0123-4" and Conta "00567-8", a collection return gives "COB_1_123_567",
        /// "COB_001_123_567" and "COB_001_0123_00567" among others. Statements match on the bank
        /// alone. For any other process type, all patterns stay empty, and since every string
        /// contains the empty string, every listed file is kept.
        /// </summary>
        private List<RetornoSucessoVanNexxeraV10> FiltrarArquivosDisponiveisParaDownloads(ArquivoVan arquivoVan, List<RetornoSucessoVanNexxeraV10> arquivosDisponiveis)
        {
            var prefixoArquivo1 = string.Empty;
            var prefixoArquivo2 = string.Empty;
            var prefixoArquivo3 = string.Empty;
            var prefixoArquivo4 = string.Empty;
            var prefixoArquivo5 = string.Empty;
            var prefixoArquivo6 = string.Empty;
            var banco = arquivoVan.Banco?.Split('-')[0] ?? "";
            var agencia = arquivoVan.Agencia?.Split('-')[0] ?? "";
            var conta = arquivoVan.ContaBancaria?.Split('-')[0] ?? "";
            var agenciaSyvidor = arquivoVan.Agencia?.NoSimbols() ?? "";
            var contaSyvidor = arquivoVan.ContaBancaria?.NoSimbols() ?? "";
            switch (arquivoVan.ProcessoVan)
            {
                case ProcessoVanEnum.RetornoCobranca:
                    prefixoArquivo1 = "COB_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo2 = "COB_" + banco + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo3 = "COB_" + banco + "_" + agencia + "_" + conta;
                    prefixoArquivo4 = "COB_" + banco.TrimStart('0') + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo5 = "COB_" + banco + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo6 = "COB_" + banco + "_" + agenciaSyvidor + "_" + contaSyvidor;
                    break;
                case ProcessoVanEnum.RetornoPagamento:
                    prefixoArquivo1 = "PAG_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo2 = "PAG_" + banco + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo3 = "PAG_" + banco + "_" + agencia + "_" + conta;
                    prefixoArquivo4 = "PAG_" + banco + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo5 = "PAG_" + banco.TrimStart('0') + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo6 = "PAG_" + banco + "_" + agenciaSyvidor + "_" + contaSyvidor;
                    break;
                case ProcessoVanEnum.RetornoDda:
                    prefixoArquivo1 = "DDA_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo2 = "DDA_" + banco + "_" + agencia.TrimStart('0') + "_" + conta.TrimStart('0');
                    prefixoArquivo3 = "DDA_" + banco + "_" + agencia + "_" + conta;
                    prefixoArquivo4 = "DDA_" + banco + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo5 = "DDA_" + banco.TrimStart('0') + "_" + agenciaSyvidor.TrimStart('0') + "_" + contaSyvidor.TrimStart('0');
                    prefixoArquivo6 = "DDA_" + banco + "_" + agenciaSyvidor + "_" + contaSyvidor;
                    break;
                case ProcessoVanEnum.RetornoExtrato:
                    prefixoArquivo1 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo2 = "EXT_" + banco + "_";
                    prefixoArquivo3 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo4 = "EXT_" + banco + "_";
                    prefixoArquivo5 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo6 = "EXT_" + banco + "_";
                    break;
            }

            // The match uses Contains, so a pattern may appear anywhere in the name. Only the file
            // name is upper-cased, not the patterns.
            var arquivosFiltrados = arquivosDisponiveis
                .Where(x => (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo1)
                            || (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo2)
                            || (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo3)
                            || (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo4)
                            || (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo5)
                            || (x.filename?.ToUpper() ?? "").Contains(prefixoArquivo6))
                .ToList();

            // An empty result throws, which aborts the download before any file is requested.
            if (!arquivosFiltrados.Any())
                throw new Exception("Nenhum arquivo disponivel para o Banco");

            return arquivosFiltrados;
        }

        /// <summary>
        /// Copies the connection data from IntegracaoVanOnline onto the communicator. This undoes
        /// per-request changes such as the file name placed in ChaveAutenticacao3, but it leaves
        /// Identificador as it is. The explicit cast to X509Certificate2 throws
        /// InvalidCastException for a non-null object of another type.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = IntegracaoVanOnline.Token;
            ComunicadorWebService.WsBaseUri = IntegracaoVanOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoVanOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoVanOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = IntegracaoVanOnline.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = IntegracaoVanOnline.TipoDeAmbiente;
            ComunicadorWebService.Certificado = (X509Certificate2)IntegracaoVanOnline.Certificado;
        }

        /// <summary>
        /// Sends the same listing GET as the download path, but only status 200 counts as success,
        /// and the outcome comes back as a message instead of an exception.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            PreencherDadosParaComunicacao();
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanNexxera.ListaArquivos.To<int>().ToString();
            var uriMetodo = $"api/v1/files?initial_date={IntegracaoVanOnline.DataInicial:dd-MM-yyyy}&final_date={IntegracaoVanOnline.DataFinal:dd-MM-yyyy}";

            var response = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.GET, null, uriMetodo);

            string retornoTeste;
            switch ((int)response.StatusCode)
            {
                case 200:
                    retornoTeste = "Teste de comunicação realizado com sucesso!";
                    break;
                default:
                    {
                        var respostaErro = new JsonDeserializer().Deserialize<RetornoErroVanNexxeraV10>(response);
                        retornoTeste = "Erro: " + response.StatusCode.To<int>().ToString() +"-" + respostaErro.message;
                        break;
                    }
            }

            return retornoTeste;
        }

        /// <summary>
        /// Ignores the reply and returns IntegracaoVanOnline, whose ArquivosVan the process steps
        /// have already updated.
        /// </summary>
        protected override IIntegracaoVanOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoVanOnline;
        }
    }
}
