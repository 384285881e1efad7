/*
 * Runs the e-Sales VAN API v1 exchange: ProcessarNoWebService first renews the token if needed,
 * then uploads files, lists and downloads new files, or re-downloads backup files, depending on
 * ProcessoWebService. Every request sets ComunicadorWebService.Identificador to an
 * EnumTipoRequisicaoVanESales value and calls ExecutarRequisicao, then maps the HTTP status to
 * ErroNoProcesso/MensagemErro or to an exception. Downloads write the response bytes to disk,
 * append a copied ArquivoVan to ArquivosVan and, outside backup mode, ask the server to move the
 * file to backup. The communicator is shared mutable state: token renewal points WsBaseUri at the
 * token URI, so PreencherDadosParaComunicacao must run afterwards to restore the registration URI
 * and copy in the fresh token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales.ApiV10
{
    public class ProcessamentoVanOnlineESalesV1 : BaseIntegracaoVanOnline
    {
        /// <summary>
        /// The communicator is reused for every request in this instance and is always called
        /// through the IProcessoOnlineComunicador cast, so its fields keep whatever the previous
        /// request left in them.
        /// </summary>
        public ProcessamentoVanOnlineESalesV1()
        {
            ComunicadorWebService = new IntegracaoVanOnlineESalesComunicadorV1();
            IntegracaoVanOnlineApi = new IntegracaoVanOnlineESalesApiV1();
        }

        protected internal override object ProcessarNoWebService()
        {
            // The token check runs first in every branch. When it renews the token it changes
            // WsBaseUri on the communicator, and each branch below resets that by calling
            // PreencherDadosParaComunicacao.
            var erroToken = ObterEPreencherTokenSeNecessario();

            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.IntegrarComVanOnline:
                {
                    // A token failure is not thrown. The error text is copied onto every entry of
                    // IntegracaoVanOnline.ArquivosVan and that list is returned without any upload
                    // request.
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        IntegracaoVanOnline.ArquivosVan.ForEach(a => a.MensagemErro = erroToken);
                        return IntegracaoVanOnline.ArquivosVan;
                    }
                    else
                    {
                        // Must come after the token step so the request goes to WsUriRegistro with
                        // the token that was just obtained, not to the token URI.
                        PreencherDadosParaComunicacao();
                        EnviarArquivo();
                        return ArquivosVan;
                    }
                }

                case EnumTipoProcessoWebService.ConsultarVanOnline:
                {
                    // Same handling as the upload branch: on a token error no list request is made
                    // and each file carries the token message.
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        IntegracaoVanOnline.ArquivosVan.ForEach(a => a.MensagemErro = erroToken);
                        return IntegracaoVanOnline.ArquivosVan;
                    }
                    else
                    {
                        PreencherDadosParaComunicacao();
                        ListarArquivosDisponiveis();
                        return ArquivosVan;
                    }
                }
                // This branch does not check erroToken. If renewal failed, the downloads still go
                // out with whatever token IntegracaoVanOnline already held.
                case EnumTipoProcessoWebService.BaixarArquivoDoBackup:
                {
                    PreencherDadosParaComunicacao();
                    BaixarArquivoDoBackup();
                    return ArquivosVan;
                }
                default:
                    // GetDescription gives the readable name of the process, and CodigoApi
                    // identifies the VAN. Both go into the message of the exception thrown for any
                    // process without a branch.
                    throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para a VAN [" + IntegracaoVanOnlineApi.CodigoApi + "]!");
            }
        }

        /// <summary>
        /// Re-downloads each listed file by its FileName with backup=true, so
        /// RealizarDownloadDoArquivo does not move it to backup again. The loop walks
        /// IntegracaoVanOnline.ArquivosVan.Copy() while each download appends a new result entry to
        /// ArquivosVan.
        /// </summary>
        private void BaixarArquivoDoBackup()
        {
            PreencherDadosParaComunicacao();
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanESales.DownloadDeArquivos.To<int>().ToString();
            var arquivos = IntegracaoVanOnline.ArquivosVan.Copy();

            arquivos.ForEach(a =>
            {
                RealizarDownloadDoArquivo(a, a.FileName, backup:true);
            });
        }

        /// <summary>
        /// Uploads each ArquivoVan with a POST whose argument is the local FilePath. The outcome is
        /// written onto that same object instead of being thrown, so one failing file does not stop
        /// the rest from uploading.
        /// </summary>
        private void EnviarArquivo()
        {
            foreach (var arquivoVan in ArquivosVan)
            {
                ComunicadorWebService.Identificador = EnumTipoRequisicaoVanESales.UploadDeArquivos.To<int>().ToString();
                // The remote file name travels in ChaveAutenticacao3. That overwrites the key
                // PreencherDadosParaComunicacao copied in, and the last file name stays there
                // until the communicator is filled again.
                ComunicadorWebService.ChaveAutenticacao3 = arquivoVan.FileName;

                var restResponse = (IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.POST, arquivoVan.FilePath);

                // Status mapping: 200/201 clear the error. 401 uses the JSON error body when there
                // is one, otherwise the status name. For example, an empty 401 gives the
                // MensagemErro "Unauthorized". Any other status takes an HTML body as raw text, or
                // parses JSON and uses error, falling back to details, with stack appended.
                switch ((int)restResponse.StatusCode)
                {
                    case 200:
                    case 201:
                    {
                        arquivoVan.ErroNoProcesso = false;
                        arquivoVan.MensagemErro = string.Empty;
                        break;
                    }
                    case 401:
                    {
                        if (!string.IsNullOrEmpty(restResponse.Content))
                        {
                            var retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);
                            arquivoVan.ErroNoProcesso = true;
                            arquivoVan.MensagemErro = string.Format("{0}-{1}", restResponse.StatusCode, retornoErro.error);
                        }
                        else
                        {
                            arquivoVan.ErroNoProcesso = true;
                            arquivoVan.MensagemErro = restResponse.StatusCode.ToString();
                        }

                        break;
                    }
                    default:
                    {
                        // This is a case-sensitive text search. Only a body containing the literal
                        // "<html>" is treated as a page; anything else is parsed as JSON.
                        if (restResponse.Content.Contains("<html>"))
                        {
                            var erro = new RetornoErroVanESalesV10 { error = restResponse.Content };

                            arquivoVan.ErroNoProcesso = true;
                            arquivoVan.MensagemErro = string.Format("{0}-{1}]", restResponse.StatusCode, erro.error);
                        }
                        else
                        {
                            var retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);

                            arquivoVan.ErroNoProcesso = true;
                            arquivoVan.MensagemErro = string.Format("{0}-{1} - [{2}]", restResponse.StatusCode, retornoErro.error ?? retornoErro.details, retornoErro.stack);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Requests the list of files on the VAN. Unlike the upload, every failure here becomes an
        /// exception shaped "Status-error", and an empty list also throws. Otherwise the names go
        /// on to filtering and download.
        /// </summary>
        private void ListarArquivosDisponiveis()
        {
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanESales.ListaArquivos.To<int>().ToString();

            var restResponse = (IRestResponse)((IProcessoOnlineComunicador) ComunicadorWebService).ExecutarRequisicao(Method.GET, null);

            List<string> arquivos = null;
            RetornoErroVanESalesV10 retornoErro = null;

            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                {
                    var retornoSucesso = new JsonDeserializer().Deserialize<RetornoSucessoVanESalesV10>(restResponse);
                    // A body that fails to give an object, or an object without items, becomes an
                    // empty list. The empty list then reaches the "Nenhum arquivo disponivel na
                    // VAN" exception below.
                    arquivos = retornoSucesso?.items ?? new List<string>();
                    arquivos = arquivos.ToList();
                    break;
                }
                case 401:
                {
                    if (!string.IsNullOrEmpty(restResponse.Content))
                    {
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);
                    }
                    else
                    {
                        retornoErro = new RetornoErroVanESalesV10();
                        retornoErro.error = restResponse.StatusCode.ToString();
                    }
                    break;
                }
                // Gateway-type failures are not parsed. The status name is used as the error, so a
                // 503 is thrown as "ServiceUnavailable-ServiceUnavailable".
                case 503:
                case 504:
                {
                    retornoErro = new RetornoErroVanESalesV10
                    {
                        error = restResponse.StatusCode.ToString()
                    };
                    break;
                }
                default:
                {
                    // Here an HTML body is dropped and only the status name is kept. The download
                    // and backup methods instead put the HTML text itself into the message.
                    if (restResponse.Content.Contains("<html>"))
                    {
                        retornoErro = new RetornoErroVanESalesV10
                        {
                            error = restResponse.StatusCode.ToString()
                        };
                    }
                    else
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);
                    break;
                }
            }

            // Only the 200/201 branch leaves retornoErro null. Every error branch assigns it, so
            // any non-success status ends here in an exception.
            if (retornoErro != null)
            {
                throw new Exception(string.Format("{0}-{1}", restResponse.StatusCode, retornoErro.error));
            }

            if (!arquivos.Any())
            {
                throw new Exception("Nenhum arquivo disponivel na VAN");
            }

            FazerDownloadsDosArquivosNecessarios(arquivos);
        }

        /// <summary>
        /// Uses the first ArquivosVan entry as a template, which supplies bank, agency, account,
        /// ProcessoVan and target folder. It filters the server's names against that template and
        /// downloads each match. When the template is null it returns and leaves ArquivosVan
        /// untouched.
        /// </summary>
        private void FazerDownloadsDosArquivosNecessarios(List<string> arquivosDisponiveis)
        {
            var arquivoVan = ArquivosVan.FirstOrDefault().Copy2();

            if (arquivoVan == null)
                return;

            // Filtering can throw when nothing matches. It runs before Clear, so in that case
            // ArquivosVan still holds its original entries.
            var arquivosParaDownload = FiltrarArquivosDisponiveisParaDownloads(arquivoVan, arquivosDisponiveis);
            
            // From here on ArquivosVan holds only the results, since RealizarDownloadDoArquivo
            // appends one copied entry per downloaded name.
            ArquivosVan.Clear();

            foreach (var arquivo in arquivosParaDownload)
            {
                PreencherDadosParaComunicacao();
                // The same template object is passed for every file, and the download and
                // MoverParaBackup overwrite its error fields. Each file's own status lives in the
                // copy appended to ArquivosVan.
                RealizarDownloadDoArquivo(arquivoVan, arquivo); 
            }
        }

        /// <summary>
        /// Downloads one file with GET "/{name}?backup={bool}". For example, name "A.txt" with
        /// backup false gives "/A.txt?backup=False", since bool.ToString is capitalised. Errors are
        /// never thrown: a copy of the template carrying the outcome is always appended. Outside
        /// backup mode the move to backup is requested even when the download failed.
        /// </summary>
        private void RealizarDownloadDoArquivo(ArquivoVan arquivoVan, string arquivoParabaixa, bool backup = false)
        {
            var urlComplemento = string.Format("/{0}?backup={1}", arquivoParabaixa, backup);
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanESales.DownloadDeArquivos.To<int>().ToString();

            var restResponse = (IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.GET, null, urlComplemento);
            RetornoErroVanESalesV10 retornoErro = null;

            // A success also clears the error flags on the template arquivoVan. The result copy
            // made below has its flags set separately.
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                {
                    arquivoVan.ErroNoProcesso = false;
                    arquivoVan.MensagemErro = string.Empty;
                    break;
                }
                case 401:
                {
                    if (!string.IsNullOrEmpty(restResponse.Content))
                    {
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);
                    }
                    else
                    {
                        retornoErro = new RetornoErroVanESalesV10();
                        retornoErro.error = restResponse.StatusCode.ToString();
                    }
                    break;
                }
                default:
                {
                    if (restResponse.Content.Contains("<html>"))
                    {
                        retornoErro = new RetornoErroVanESalesV10 {error = restResponse.Content};
                    }
                    else
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);

                    break;
                }
            }

            //COpia preenchendo o caminho do arquivo
            var arquivoRetorno = arquivoVan.Copy2();
            // The copy starts as a success under the server-side name. The flags are replaced
            // below if the request failed or if saving throws.
            arquivoRetorno.FileName = arquivoParabaixa;
            arquivoRetorno.ErroNoProcesso = false;
            arquivoRetorno.MensagemErro = string.Empty;
            if (retornoErro != null)
            {
                arquivoRetorno.ErroNoProcesso = true;
                // Example message: "NotFound-<error> - [<stack>]". When the error field is null,
                // details is used in its place.
                arquivoRetorno.MensagemErro = string.Format("{0}-{1} - [{2}]", restResponse.StatusCode, retornoErro.error ?? retornoErro.details, retornoErro.stack);
            }
            else
            {
                try
                {
                    // DataInicial is used only when the name is empty. Otherwise the date comes
                    // from the fifth underscore-separated field: characters 0-1 are the day, 2-3
                    // the month, 4-7 the year. A name with fewer fields, or a shorter field,
                    // throws into the catch below.
                    var dataNomeArquivo = IntegracaoVanOnline.DataInicial.ToString("dd/MM/yyyy");

                    if (!string.IsNullOrEmpty(arquivoParabaixa))
                    {
                        var dadosArquivo = arquivoParabaixa.Split('_');

                        var dia = dadosArquivo[4].Substring(0, 2);
                        var mes = dadosArquivo[4].Substring(2, 2);
                        var ano = dadosArquivo[4].Substring(4, 4);

                        // The :00 and :0000 formats have no effect on string values, so the
                        // substrings are inserted exactly as they appear in the name.
                        dataNomeArquivo = $"{dia:00}/{mes:00}/{ano:0000}";
                    }

                    arquivoRetorno.DataArquivo = dataNomeArquivo;

                    // Validation runs before any path is built. A rejected name throws into the
                    // catch, so nothing is written and the result entry is flagged with the
                    // message.
                    if (!NomeDeArquivoValido(arquivoParabaixa))
                        throw new Exception("Nome de arquivo inválido: [" + arquivoParabaixa + "]");

                    // The target folder is the template's FilePath when set, otherwise the current
                    // user's Desktop, with the remote file name appended.
                    var pastaDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    
                    var caminhoArquivos = string.IsNullOrEmpty(arquivoVan.FilePath)
                        ? System.IO.Path.Combine(pastaDesktop, arquivoParabaixa)
                        : System.IO.Path.Combine(arquivoVan.FilePath, arquivoParabaixa);

                    arquivoRetorno.FilePath = caminhoArquivos;
                    
                    // File.Create overwrites an existing file with the same name in the target
                    // folder.
                    using (var stream = new System.IO.MemoryStream(restResponse.RawBytes))
                    {
                        var file = System.IO.File.Create(arquivoRetorno.FilePath);
                        stream.WriteTo(file);
                        file.Close();        //fechar o arquivo tambem
                    }

                    // Statement files take agency and account from fields 2 and 3 of the name.
                    // This applies when the process is RetornoExtrato or the name starts with EXT.
                    if (arquivoRetorno.ProcessoVan == ProcessoVanEnum.RetornoExtrato || arquivoParabaixa.StartsWith("EXT"))
                    {
                        var dadosArquivo = arquivoParabaixa.Split('_');
                    
                        arquivoRetorno.Agencia = dadosArquivo[2];
                        arquivoRetorno.ContaBancaria = dadosArquivo[3];
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while parsing the date, validating, writing or splitting is
                    // recorded on the result entry instead of being rethrown.
                    arquivoRetorno.ErroNoProcesso = true;
                    arquivoRetorno.MensagemErro = ex.Message;
                }
            }

            // Appended in every path, success or failure, so ArquivosVan gains exactly one entry
            // per download call.
            ArquivosVan.Add(arquivoRetorno);

            if(!backup)
                MoverParaBackup(arquivoParabaixa, arquivoVan);
        }

        /// <summary>
        /// Accepts only a single plain file name. It rejects null/empty, "." and "..", characters
        /// that are invalid in file names, '/', '\\' and ':', rooted paths, and any value that
        /// GetFileName would shorten. So "../x" fails on '/' and cannot leave the target folder.
        /// </summary>
        private static bool NomeDeArquivoValido(string nome)
        {
            if (string.IsNullOrEmpty(nome) || nome == "." || nome == "..")
                return false;

            if (nome.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || nome.IndexOfAny(new[] { '/', '\\', ':' }) >= 0)
                return false;

            return !System.IO.Path.IsPathRooted(nome) && System.IO.Path.GetFileName(nome) == nome;
        }

        /// <summary>
        /// Asks the server with POST "/bkp/{name}" to move a downloaded file to backup. The outcome
        /// overwrites the error fields of the template arquivoVan, not the entry already appended
        /// to ArquivosVan, so a failed move does not change the recorded download status.
        /// </summary>
        private void MoverParaBackup(string arquivoParabaixa, ArquivoVan arquivoVan)
        {
            var urlComplemento = "/bkp/" + arquivoParabaixa;
            ComunicadorWebService.Identificador = EnumTipoRequisicaoVanESales.MoverParaBackup.To<int>().ToString();

            var restResponse = (IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.POST, null, urlComplemento);
            RetornoErroVanESalesV10 retornoErro = null;

            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                {
                    arquivoVan.ErroNoProcesso = false;
                    arquivoVan.MensagemErro = string.Empty;
                    break;
                }
                case 401:
                {
                    if (!string.IsNullOrEmpty(restResponse.Content))
                    {
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);
                        arquivoVan.ErroNoProcesso = true;
                        arquivoVan.MensagemErro = string.Format("{0}-{1} - [{2}]", restResponse.StatusCode, retornoErro.error ?? retornoErro.details, retornoErro.stack);
                    }
                    else
                    {
                        retornoErro = new RetornoErroVanESalesV10();
                        retornoErro.error = restResponse.StatusCode.ToString();

                        arquivoVan.ErroNoProcesso = true;
                        arquivoVan.MensagemErro = string.Format("{0}-{1}]", restResponse.StatusCode, retornoErro.error);
                    }
                    break;
                }
                default:
                {
                    if (restResponse.Content.Contains("<html>"))
                    {
                        retornoErro = new RetornoErroVanESalesV10 { error = restResponse.Content };

                        arquivoVan.ErroNoProcesso = true;
                        arquivoVan.MensagemErro = string.Format("{0}-{1}]", restResponse.StatusCode, retornoErro.error);
                    }
                    else
                    {
                        retornoErro = new JsonDeserializer().Deserialize<RetornoErroVanESalesV10>(restResponse);

                        arquivoVan.ErroNoProcesso = true;
                        arquivoVan.MensagemErro = string.Format("{0}-{1} - [{2}]", restResponse.StatusCode, retornoErro.error ?? retornoErro.details, retornoErro.stack);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Returns null when the stored token is present and not yet expired, or when it was
        /// renewed successfully. On renewal it points the communicator at WsUriToken with keys 1
        /// and 2 and stores the token and its expiry. Otherwise it returns the error text from
        /// ObterToken, leaving the stored token unchanged.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            // An expiry equal to the current time already counts as expired.
            // TestarComunicacaoComunicacao relies on this by setting DateTime.MinValue to force
            // renewal.
            if (string.IsNullOrEmpty(IntegracaoVanOnline.Token) || (IntegracaoVanOnline.ValidadeToken <= DateTime.Now))
            {
                ComunicadorWebService.WsBaseUri = IntegracaoVanOnline.WsUriToken;
                ComunicadorWebService.ChaveAutenticacao1 = IntegracaoVanOnline.ChaveAutenticacao1;
                ComunicadorWebService.ChaveAutenticacao2 = IntegracaoVanOnline.ChaveAutenticacao2;

                var tokenParaUtilizar = ((IProcessoOnlineComunicador) ComunicadorWebService).ObterToken(null);

                // Any result that is not a TokenVanESales is treated as an error, and its ToString
                // is passed back to the caller as the message.
                if (tokenParaUtilizar.GetType() != typeof (TokenVanESales))
                {
                    return tokenParaUtilizar.ToString();
                }

                var token = (TokenVanESales) tokenParaUtilizar;
                IntegracaoVanOnline.Token = token.token;

                // The expiry is measured from the local clock at the moment of receipt. For
                // example, validForSeconds 3600 makes the token valid for one hour from now.
                IntegracaoVanOnline.ValidadeToken = DateTime.Now.AddSeconds(token.validForSeconds.To<int>());
            }

            return null;
        }

        /// <summary>
        /// Selects the names to download in four steps. First it builds 13 name fragments for the
        /// ProcessoVan, combining bank, agency and account with and without leading zeros and in
        /// two formatting variants. It keeps names containing any fragment, then drops names with
        /// fewer than 5 fields and statements for unconfigured accounts. Finally it keeps dates
        /// inside DataInicial..DataFinal inclusive, and throws if none remain.
        /// </summary>
        private List<string> FiltrarArquivosDisponiveisParaDownloads(ArquivoVan arquivoVan, List<string> arquivosDisponiveis)
        {
            var prefixoArquivo1 = string.Empty;
            var prefixoArquivo2 = string.Empty;
            var prefixoArquivo3 = string.Empty;
            var prefixoArquivo4 = string.Empty;
            var prefixoArquivo5 = string.Empty;
            var prefixoArquivo6 = string.Empty;
            var prefixoArquivo7 = string.Empty;
            var prefixoArquivo8 = string.Empty;
            var prefixoArquivo9 = string.Empty;
            var prefixoArquivo10 = string.Empty;
            var prefixoArquivo11 = string.Empty;
            var prefixoArquivo12 = string.Empty;
            var prefixoArquivo13 = string.Empty;

            // Split('-')[0] keeps the text before the first hyphen, so "0123-4" becomes "0123". A
            // null value becomes an empty string, and the SemDigito variants come from NoSimbols
            // instead.
            var banco = arquivoVan.Banco?.Split('-')[0] ?? "";
            var contaBancaria = arquivoVan.ContaBancaria?.Split('-')[0] ?? "";
            var contaBancariaSemDigito = arquivoVan.ContaBancaria?.NoSimbols() ?? "";

            var agencia = arquivoVan.Agencia?.Split('-')[0] ?? "";
            var agenciaSemDigito = arquivoVan.Agencia?.NoSimbols() ?? "";

            #region //Defino os prefixos que devem ser filtrados no ESALES

            switch (arquivoVan.ProcessoVan)
            {
                case ProcessoVanEnum.RetornoCobranca:
                {
                    prefixoArquivo1 = "COB_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo2 = "COB_" + banco + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo3 = "COB_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;

                    prefixoArquivo4 = "RCO_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo5 = "RCO_" + banco + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo6 = "RCO_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;

                    // Example: banco "033", agencia "0123-4", conta "0005678-9" give agencia
                    // "0123" and conta "0005678". prefixoArquivo7 is then "COB_33_123_5678" and
                    // prefixoArquivo9 is "COB_033_0123_0005678".
                    prefixoArquivo7 = "COB_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo8 = "COB_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo9 = "COB_" + banco + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo10 = "RCO_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo11 = "RCO_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo12 = "RCO_" + banco + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo13 = "RCO_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    break;
                }

                case ProcessoVanEnum.RetornoPagamento:
                {
                    prefixoArquivo1 = "PAG_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo2 = "PAG_" + banco + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo3 = "PAG_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;

                    prefixoArquivo4 = "RPG_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo5 = "RPG_" + banco + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo6 = "RPG_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;

                    prefixoArquivo7 = "PAG_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo8 = "PAG_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo9 = "PAG_" + banco + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo10 = "RPG_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo11 = "RPG_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo12 = "RPG_" + banco + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo13 = "RPG_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    break;
                   
                }
                case ProcessoVanEnum.RetornoDda:
                {
                    prefixoArquivo1 = "DDA_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo2 = "DDA_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancaria.TrimStart('0');
                    prefixoArquivo3 = "DDA_" + banco + "_" + agencia + "_" + contaBancaria;
                    prefixoArquivo4 = "DDA_" + banco.TrimStart('0') + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo5 = "DDA_" + banco + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo6 = "DDA_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    prefixoArquivo7 = "DDA_" + banco.TrimStart('0') + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;
                    prefixoArquivo8 = "DDA_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;
                   
                    prefixoArquivo9 = "DDA_" + banco.TrimStart('0') + "_" + agenciaSemDigito.TrimStart('0') + "_" + contaBancariaSemDigito;
                    prefixoArquivo10 = "DDA_" + banco + "_" + agenciaSemDigito + "_" + contaBancariaSemDigito;

                    prefixoArquivo11 = "DDA_" + banco.TrimStart('0') + "_" + agencia.TrimStart('0') + "_" + contaBancaria;
                    prefixoArquivo12 = "DDA_" + banco + "_" + agencia + "_" + contaBancaria;

                    prefixoArquivo13 = "DDA_" + banco + "_" + agencia.TrimStart('0') + "_" + contaBancariaSemDigito.TrimStart('0');
                    break;
                }
                case ProcessoVanEnum.RetornoExtrato:
                {
                    // Statement fragments depend only on the bank. Agency and account are checked
                    // later against IntegracaoVanOnline.Contas, because a statement request may
                    // cover several accounts.
                    prefixoArquivo1 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo2 = "EXT_" + banco + "_";
                    prefixoArquivo3 = "EXT_" + banco + "_";

                    prefixoArquivo4 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo5 = "EXT_" + banco + "_";
                    prefixoArquivo6 = "EXT_" + banco + "_";
                   
                    prefixoArquivo7 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo8 = "EXT_" + banco + "_";
                    prefixoArquivo9 = "EXT_" + banco + "_";

                    prefixoArquivo10 = "EXT_" + banco.TrimStart('0') + "_";
                    prefixoArquivo11 = "EXT_" + banco + "_";
                    prefixoArquivo12 = "EXT_" + banco + "_";

                    prefixoArquivo13 = "EXT_" + banco + "_";
                    break;
                }
            }

            #endregion

           

            // Contains matches a fragment anywhere in the name, not only at its start. The 13
            // fragments are ORed, so duplicates among them have no effect.
            var arquivosParaDowload = arquivosDisponiveis?.Where(x => x.Contains(prefixoArquivo1)
                                                                               || x.Contains(prefixoArquivo2)
                                                                               || x.Contains(prefixoArquivo3)
                                                                               || x.Contains(prefixoArquivo4)
                                                                               || x.Contains(prefixoArquivo5)
                                                                               || x.Contains(prefixoArquivo6)
                                                                               || x.Contains(prefixoArquivo7)
                                                                               || x.Contains(prefixoArquivo8)
                                                                               || x.Contains(prefixoArquivo9)
                                                                               || x.Contains(prefixoArquivo10)
                                                                               || x.Contains(prefixoArquivo11)
                                                                               || x.Contains(prefixoArquivo12)
                                                                               || x.Contains(prefixoArquivo13)).ToList();

            // These lists are used only for EXT names, which are compared by exact string equality
            // with fields 2 and 3 of the name. Leading zeros must therefore match the configured
            // numbers.
            var agenciasParaImportar = IntegracaoVanOnline.Contas?.Select(x => x.NumeroDaAgencia).ToList();
            var contasParaImportar = IntegracaoVanOnline.Contas?.Select(x => x.NumeroDaConta).ToList();

            var arquivosParabaixar = new List<string>();
            if (arquivosParaDowload.Any())
            {
                arquivosParaDowload.ForEach(arquivo =>
                {
                    var arquivoParaVerificacao = arquivo.Split('_');

                    // Names without a fifth field have no date to check and are skipped silently.
                    if (arquivoParaVerificacao.Length < 5)
                        return;

                    var agenciaNoNome = arquivoParaVerificacao[2];
                    var contaNoNome = arquivoParaVerificacao[3];

                    if (arquivo.StartsWith("EXT") && (!agenciasParaImportar.Contains(agenciaNoNome) || !contasParaImportar.Contains(contaNoNome)))
                        return;

                    var dia = arquivoParaVerificacao[4].Substring(0, 2);
                    var mes = arquivoParaVerificacao[4].Substring(2, 2);
                    var ano = arquivoParaVerificacao[4].Substring(4, 4);

                    var dataNomeArquivo = $"{dia:00}/{mes:00}/{ano:0000}";

                    // Both bounds are inclusive. The date parsed from the name is compared against
                    // IntegracaoVanOnline.DataInicial and DataFinal as they are stored.
                    if (dataNomeArquivo.ConverteStringParaData("dd/MM/yyyy") >= IntegracaoVanOnline.DataInicial &&
                        dataNomeArquivo.ConverteStringParaData("dd/MM/yyyy") <= IntegracaoVanOnline.DataFinal)
                    {
                        arquivosParabaixar.Add(arquivo);
                    }
                });
            }

            // Throws before the caller clears ArquivosVan, so the list request fails as a whole
            // when nothing is left for this bank and period.
            if (!arquivosParabaixar.Any())
            {
                throw new Exception("Nenhum arquivo disponivel para o Banco");
            }

            return arquivosParabaixar;
        }

        /// <summary>
        /// Copies the current token, the registration URI, keys 1-3, the environment and the
        /// certificate from IntegracaoVanOnline into the shared communicator. It undoes the URI
        /// change made by token renewal and the key 3 change made by uploads, and casts the
        /// certificate to X509Certificate2.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = IntegracaoVanOnline.Token;

            ComunicadorWebService.WsBaseUri = IntegracaoVanOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoVanOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoVanOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = IntegracaoVanOnline.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = IntegracaoVanOnline.TipoDeAmbiente;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2) IntegracaoVanOnline.Certificado;
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Clearing the token and setting the expiry to MinValue forces
            // ObterEPreencherTokenSeNecessario to request a new token on every test.
            IntegracaoVanOnline.Token = string.Empty;
            IntegracaoVanOnline.ValidadeToken = DateTime.MinValue;
            var erroToken = ObterEPreencherTokenSeNecessario();
            // On success the message includes the newly stored token; otherwise it is the error
            // text returned by the token request.
            return string.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + IntegracaoVanOnline.Token + "]" : erroToken;
        }

        /// <summary>
        /// The response argument is ignored and the shared IntegracaoVanOnline is returned as it
        /// stands after processing.
        /// </summary>
        protected override IIntegracaoVanOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoVanOnline;
        }
    }
}
