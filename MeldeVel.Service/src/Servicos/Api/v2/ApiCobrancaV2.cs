/*
 * Exposes a Nancy module under api/v2 for boletos: listing companies, querying boletos by company,
 * customer, note or id, generating boletos for a note or as standalone ones, cancelling them,
 * changing due dates and returning them as PDF. Every route is registered in the constructor,
 * after API-key authentication and a logger backed by a LiteDB event repository are set up.
 * Handlers resolve domain services per request and delegate to them. Note lookups go through
 * ObterBoletoDeCobrancaDaNota, and every PDF reply goes through ObterGenericFileResponse, which
 * renders, exports and streams the file. Standalone and grouped generation share Processar, which
 * serializes its requests behind a static lock.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.Models;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using Nancy.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v2
{
    #region Controller v2
    public class ApiCobrancaV2 : NancyModule
    {
        /// <summary>
        /// Assigned once in the constructor. ObterGenericFileResponse and Processar write request
        /// and PDF progress through it.
        /// </summary>
        private readonly ILogger<ApiCobrancaV2> _log;
        /// <summary>
        /// The "S"/"N" flags are compared case-insensitively against query values wherever they are
        /// read.
        /// </summary>
        const string SimOuNaoTipoSim = "S";
        const string SimOuNaoTipoNao = "N";
        /// <summary>
        /// Fixed sort order passed by the company boleto listing. Callers cannot change it through
        /// the query string.
        /// </summary>
        const string TipoOrdenacaoDecrescente = "D";
        public ApiCobrancaV2() : base("api/v2")
        {

            // RequiresAuthentication rejects any request whose context has no current user. The
            // stateless configuration below is what sets that user.
            this.RequiresAuthentication();
            this.EnableCors();
            // The raw Authorization header is treated as the API key. A header that UserDatabase
            // does not map to a user leaves the request unauthenticated.
            var configuration = new Nancy.Authentication.Stateless.StatelessAuthenticationConfiguration(nancyContext =>
            {
                return UserDatabase.GetUserFromApiKey(nancyContext.Request.Headers.Authorization);
            });

            Nancy.Authentication.Stateless.StatelessAuthentication.Enable(this, configuration);

            var empresaLogada = this.Resolve<IEmpresaLogada>();
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            // Each module instance builds its own logger factory. The provider writes Debug level
            // and above into the EventoLog LiteDB repository resolved from the kernel.
            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>(); var carregador = LoggerFactory.Create((builder) => builder.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));

            _log = carregador.CreateLogger<ApiCobrancaV2>();

            Get("/{ambiente}/cobranca/empresas", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 204 definido
                var repositorio = this.Resolve<IServicoDeEmpresaLocal>();
                var aa= repositorio.ObterTodas();
                // Only companies with SalvarBoleto set are listed, and each is reduced to its code
                // and name.
                var empresas = aa.Where(w=>w.SalvarBoleto).Select(x =>
                                new EmpresaResponsePage
                                {
                                    Id = x.Codigo,
                                    Nome = x.NomeDaEmpresa
                                })
                                .ToList();
                var response = ApiExtensions.ObterJsonResponse(Context, empresas);

                return response;
            });
            Get("/{ambiente}/cobranca/empresas/{codigoDaEmpresa}", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 204 definido
                var repositorio = this.Resolve<IServicoDeEmpresaLocal>();
                var empresaId = (int)parameters.codigoDaEmpresa;
                // Unlike the list route, this one does not filter on SalvarBoleto. An unknown code
                // yields null from FirstOrDefault, and that null is what gets serialized.
                var empresas = repositorio.ObterTodas().Where(w => w.Codigo == empresaId)
                                .Select(x =>
                                new EmpresaResponsePage
                                {
                                    Id = x.Codigo,
                                    Nome = x.NomeDaEmpresa
                                })
                                .FirstOrDefault();

                var response = ApiExtensions.ObterJsonResponse(Context, empresas);

                return response;
            });
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/boletos", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    var apiV2GerarBoletos = this.Resolve<IApiGerarBoleto>();
                    var apiGetBoletos = this.Resolve<IApiGetBoleto>();

                    var empresaId = (int)parameters.codigoDaEmpresa;

                    // Query defaults: tipoDeExibicao "V", situacao "A", incluirBoletosNaoGerados
                    // "N", pagina 1. For example, a request with only limite=20 asks for page 1
                    // with those defaults.
                    string tipoDeExibicao = Request.Query["tipoDeExibicao"].Default<string>("V");
                    string situacao = Request.Query["situacao"].Default<string>("A");
                    string incluirBoletosNaoGerados = Request.Query["incluirBoletosNaoGerados"].Default<string>(SimOuNaoTipoNao);
                    int limite = Request.Query["limite"];
                    int pagina = Request.Query["pagina"].HasValue ? (int)Request.Query["pagina"] : 1;

                    // Ordering is fixed to TipoOrdenacaoDecrescente. The customer route below
                    // calls an overload that takes the cardcode and no ordering argument.
                    var boletoCobranca = apiGetBoletos.ObterPor(empresaId, situacao, incluirBoletosNaoGerados, tipoDeExibicao, TipoOrdenacaoDecrescente, limite, pagina);

                    var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca, HttpStatusCode.OK);

                    return response;

                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/{cardcode}/boletos", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    var apiV2GerarBoletos = this.Resolve<IApiGerarBoleto>();
                    var apiGetBoletos = this.Resolve<IApiGetBoleto>();

                    var empresaId = (int)parameters.codigoDaEmpresa;

                    string tipoDeExibicao = Request.Query["tipoDeExibicao"].Default<string>("V");
                    string situacao = Request.Query["situacao"].Default<string>("A");
                    string incluirBoletosNaoGerados = Request.Query["incluirBoletosNaoGerados"].Default<string>(SimOuNaoTipoNao);
                    int limite = Request.Query["limite"];
                    int pagina = Request.Query["pagina"].HasValue ? (int)Request.Query["pagina"] : 1;

                    // parameters.cardcode is passed as a dynamic route value. The overload chosen
                    // therefore depends on its runtime type.
                    var boletoCobranca = apiGetBoletos.ObterPor(empresaId, parameters.cardcode, situacao, incluirBoletosNaoGerados, tipoDeExibicao, limite, pagina);

                    var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca, HttpStatusCode.OK);

                    return response;

                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            //Variavel codigoTipoNota 
            /*
             * 	Tipo da nota que será gerado o boleto
                13   -   Nota fiscal
                15   -   Lote de cobrança
                30   -   Lançamento Manual
                203  -   Nota Fiscal Produto Futuro
             * */
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/{tipoDeDocumento}/{numeroDaNota}/boletos", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    var servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();


                    var empresaId = (int)parameters.codigoDaEmpresa;
                    // The company is looked up but not checked for null before it is used in the
                    // boleto filter.
                    var empresa = servicoDeEmpresaLocal.ObterPor(empresaId);

                    var boletos = ObterBoletoDeCobrancaDaNota(todosOsEnumeradores, new GerarBoletoRequest()
                    {
                        TipoDeDocumento = parameters.tipoDeDocumento,
                        NumeroDaNota = parameters.numeroDaNota,

                    }, empresa, servicoDeBoletoDeCobranca);
                    // When no boleto is found, the error is built as a thrown exception. That lets
                    // ObterResponseDeErro format it the same way as any other failure, with the
                    // note number in the message.
                    if (boletos.Any() == false)
                    {
                        var msgErro = "Não foi encontrado nenhum boleto para a Nota " + parameters.numeroDaNota;
                        try
                        {
                            throw new Exception("Não foi encontrado nenhum boleto para a Nota " + parameters.numeroDaNota);
                        }
                        catch(Exception e)
                        {
                            return ApiExtensions.ObterResponseDeErro(Context,e, Request.Url);
                        }
                    }

                    // All boletos of the note are rendered together into one PDF response.
                    return ObterGenericFileResponse(servicoDeBoletoDeCobranca, boletos, servicoDeArquivoCobranca, servicoDeEmpresaLocal);

                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            Post("/{ambiente}/cobranca/{codigoDaEmpresa}/{tipoDeDocumento}/{numeroDaNota}/boletos", parameters =>
            {
                //Ok - 200
                //Ok - 201
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var apiV2GerarBoleto = this.Resolve<IApiGerarBoleto>();
                    IServicoDeArquivoCobranca servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();
                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

                    // Both flags default to "N" when absent from the query.
                    var proxyParam01 = Request.Query["registrarBaixa"];
                    var proxyParam02 = Request.Query["faturarImediato"];

                    string registrarBaixa = proxyParam01.Default<string>(SimOuNaoTipoNao);
                    string faturarNota = proxyParam02.Default<string>(SimOuNaoTipoNao);

                    var empresaId = (int)parameters.codigoDaEmpresa;
                    var empresa = servicoDeEmpresaLocal.ObterPor(empresaId);
                    // The whole dynamic route parameter set is handed to the generator along with
                    // the two flags. The company looked up just above is not passed to it.
                    var boletoCobranca = apiV2GerarBoleto.Processar(parameters, registrarBaixa, faturarNota);

                    // Only a value equal to "N" (any case) returns 201 with the Nosso número. Any
                    // other value, such as "S" or "x", falls through and returns the boleto as a
                    // PDF.
                    if (string.Compare(faturarNota, SimOuNaoTipoNao, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var msgRetorno = "Boleto de Nosso número [" + boletoCobranca.NossoNumero + "] gerado com sucesso";
                        return ApiExtensions.ObterJsonResponse(Context, msgRetorno, HttpStatusCode.Created);

                    }
                    return ObterGenericFileResponse(servicoDeBoletoDeCobranca, new List<BoletoDeCobranca>() { boletoCobranca }, servicoDeArquivoCobranca, servicoDeEmpresaLocal);
                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            Get("/{ambiente}/cobranca/filial/{codigoDaFilial}/{tipoDeDocumento}/{numeroDaNota}/boletos", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();

                    var servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();


                    // The company code is read from the third and fourth characters of the branch
                    // code. For example, "AB07XY" gives "07", which becomes 7. A code shorter than
                    // four characters throws in Substring and is caught by the outer catch.
                    var empresaId = Convert.ToInt32(parameters.codigoDaFilial.ToString().Substring(2, 2));
                    var empresa = servicoDeEmpresaLocal.ObterPor(empresaId);
                    // A missing company is reported with the same "no boleto found" message used
                    // for a note without boletos.
                    if (empresa == null)
                    {
                        var msgErro = "Não foi encontrado nenhum boleto para a Nota " + parameters.numeroDaNota;
                        try
                        {
                            throw new Exception("Não foi encontrado nenhum boleto para a Nota " + parameters.numeroDaNota);
                        }
                        catch (Exception e)
                        {
                            return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                        }
                    }
                    // This route has no empty-result check before building the PDF, unlike the
                    // company-based note route.
                    var boletos = ObterBoletoDeCobrancaDaNota(todosOsEnumeradores, new GerarBoletoRequest()
                    {
                        TipoDeDocumento = parameters.tipoDeDocumento,
                        NumeroDaNota = parameters.numeroDaNota

                    }, empresa, servicoDeBoletoDeCobranca);

                    return ObterGenericFileResponse(servicoDeBoletoDeCobranca, boletos, servicoDeArquivoCobranca, servicoDeEmpresaLocal);

                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });

            // Standalone and grouped routes share Processar, so both parse the same BoletoAvulso
            // body.
            Post("/{ambiente}/cobranca/{codigoDaEmpresa}/boletos/Avulso", parameters =>
            {
                //Ok - 200
                //Ok - 201
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                return Processar(parameters);
            });

            Post("/{ambiente}/cobranca/{codigoDaEmpresa}/boletos/agrupado", parameters =>
            {
                //Ok - 200
                //Ok - 201
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                return Processar(parameters);
            });
            Get("/{ambiente}/cobranca/boletos", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                var apiGetBoleto = this.Resolve<IApiGetBoleto>();
                // The entire query collection is handed to ObterPorIds, which reads the
                // identifiers out of it.
                var boletoCobranca = apiGetBoleto.ObterPorIds(Request.Query);
                var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca);

                return response;
            });
            // This route and the one above have no try/catch. An exception here is not converted
            // by ObterResponseDeErro.
            Get("/{ambiente}/cobranca/boletos/{id}", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                var apiGetBoleto = this.Resolve<IApiGetBoleto>();
                var id = parameters.id;

                var boletoCobranca = apiGetBoleto.ObterPorId(id, null);

                var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca, HttpStatusCode.OK);

                return response;
            });
            Get("/{ambiente}/cobranca/boletos/{id}/pdf", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var apiGetBoleto = this.Resolve<IApiGetBoleto>();

                    var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    var servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();
                    var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

                    var id = parameters.id;

                    // The same lookup as the JSON route, but the single boleto is wrapped in a
                    // list and rendered as PDF.
                    var boletoCobranca = apiGetBoleto.ObterPorId(id, null);

                    return ObterGenericFileResponse(servicoDeBoletoDeCobranca, new List<BoletoDeCobranca>() { boletoCobranca }, servicoDeArquivoCobranca, servicoDeEmpresaLocal);
                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            Patch("/{ambiente}/cobranca/boletos/{id}/cancelar", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var apiGetBoleto = this.Resolve<IApiGetBoleto>();
                    var apiPatchBoleto = this.Resolve<IApiPatchBoleto>();
                    var id = parameters.id;

                    // The status is read first so that an already cancelled boleto returns a
                    // message without calling CancelarPor.
                    var statusDoBoleto = apiGetBoleto.ObterStatusDoBoletoPor(id);

                    if (statusDoBoleto == StatusDeBoletoEnum.Cancelado)
                    {
                        return ApiExtensions.ObterJsonResponse(Context, "Este boleto já está cancelado, ID [" + id + "], status : " + StatusDeBoletoEnum.Cancelado);
                    }

                    var boletoCobranca = apiPatchBoleto.CancelarPor(id);

                    var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca, HttpStatusCode.OK);

                    return response;
                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });
            Patch("/{ambiente}/cobranca/boletos/{id}/alterarVencimento", parameters =>
            {
                //Ok - 200
                //Não ha um Status Code 400 definido
                //Ok - 400
                //Não ha um Status Code 404 definido
                //Não ha um Status Code 204 definido
                try
                {
                    var body = ApiExtensions.ObterBodyString(Request);

                    var param = Request.Query["NovaDataDeVencimento"];

                    // The new date can come from the body or from the NovaDataDeVencimento query
                    // parameter. A request with neither fails with an error response.
                    if (string.IsNullOrWhiteSpace(body) && param.HasValue == false)
                        throw new Exception("Requisição sem o campo [NovaDataDeVencimento]");

                    // A non-empty body takes precedence and must be a JSON-encoded date, that is,
                    // a quoted string, because it is deserialized to DateTime. Otherwise the raw
                    // query value is passed on.
                    var novaDataDeVencimentoValue = string.IsNullOrWhiteSpace(body) ? param.Value : JsonConvert.DeserializeObject<DateTime>(body);

                    var apiGetBoleto = this.Resolve<IApiGetBoleto>();
                    var apiPatchBoleto = this.Resolve<IApiPatchBoleto>();

                    var id = parameters.id;

                    var boletoCobranca = apiPatchBoleto.AlterarDataDeVencimentoDoBoletoPor(id, novaDataDeVencimentoValue);

                    // Only the first boleto of the result is returned. An empty BoletosCobrancas
                    // makes First throw, which the catch turns into an error response.
                    var response = ApiExtensions.ObterJsonResponse(Context, boletoCobranca.BoletosCobrancas.First(), HttpStatusCode.OK);

                    return response;
                }
                catch (Exception e)
                {
                    return ApiExtensions.ObterResponseDeErro(Context, e, Request.Url);
                }
            });

        }

        /// <summary>
        /// Finds the print document for a note. Type 30 is handled through the LCM lookup, and
        /// every other type goes through ObterPor with type and parcel.
        /// </summary>
        internal static DocumentoImpressao ObterDocumentoImpressao(GerarBoletoRequest gerarBoletoRequest, EmpresaLocal empresa, IServicoDeDocumentoImpressao servicoDeDocumentoImpressao)
        {
            // For type 30, NumeroDaNota is used as the document id in the filter, parcels are
            // included, and the lookup is flagged as an LCM entry.
            if (gerarBoletoRequest.TipoDeObjeto == 30)
            {
                var f = new FiltroDocumentoImpressao
                {
                    DocumentoIds = new List<int> { gerarBoletoRequest.NumeroDaNota },
                    ExibirParcelas = true,
                    EmpresaLocal = empresa,
                    EhLancamentoLcm = true
                };

                // A parcel number above zero picks the entry whose ParcelaId matches. For example,
                // 2 selects parcel 2, and 0 takes the first entry. Either branch yields null when
                // nothing matches.
                return gerarBoletoRequest.NumeroDaParcela > 0m
                     ? servicoDeDocumentoImpressao.ObterPorLcm(empresa, f).FirstOrDefault(l => l.ParcelaId == gerarBoletoRequest.NumeroDaParcela)
                     : servicoDeDocumentoImpressao.ObterPorLcm(empresa, f).FirstOrDefault();
            }

            return servicoDeDocumentoImpressao.ObterPor(empresa, gerarBoletoRequest.NumeroDaNota, gerarBoletoRequest.TipoDeObjeto, gerarBoletoRequest.NumeroDaParcela);
        }

        /// <summary>
        /// Returns the note's boletos in every status except the three excluded ones. It filters on
        /// the request's TipoDeObjeto, NumeroDaNota and NumeroDaParcela together with the company's
        /// database.
        /// </summary>
        private static List<BoletoDeCobranca> ObterBoletoDeCobrancaDaNota(ITodosOsEnumeradores todosOsEnumeradores, GerarBoletoRequest gerarBoletoRequest, EmpresaLocal empresa, IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca)
        {
            var statusNaoAutorizado = new List<StatusDeBoletoEnum>()
                                                {
                                                    StatusDeBoletoEnum.Cancelado,
                                                    StatusDeBoletoEnum.ObtidoRegistroOnline,
                                                    StatusDeBoletoEnum.Processado
                                                };

            // Builds the allowed status list by subtracting the excluded statuses from all
            // enumerated ones and converting the remaining IDs to int for the filter.
            var todosOsStatus = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Where(s => !statusNaoAutorizado.Contains(s.ID)).Select(x => (int)x.ID).ToList();

            var f = new FiltroBoletoCobranca()
            {
                IdsDoDocumento = new List<IdDoDocumento>() //Precisa colocar apenas o TipoTipoDoDocumento e DocumentoId, pois esses são os campos que o Servico usa para filtrar
                                                                    {
                                                                        new IdDoDocumento() {TipoDoDocumento = gerarBoletoRequest.TipoDeObjeto, DocumentoId = gerarBoletoRequest.NumeroDaNota}
                                                                    },
                BancoDeDadosEmpresa = empresa.BancoDeDados,
                ParcelaId = gerarBoletoRequest.NumeroDaParcela,
                StatusIds = todosOsStatus
            };

            return servicoDeBoletoDeCobranca.ObterPor(f);
        }

        /// <summary>
        /// Shared PDF path for note, id, generation and standalone routes. It renders the boletos,
        /// exports them to a file for the first boleto's company, reads the file back and streams
        /// it.
        /// </summary>
        private GenericFileResponse ObterGenericFileResponse(IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca, List<BoletoDeCobranca> boletos, IServicoDeArquivoCobranca servicoDeArquivoCobranca, IServicoDeEmpresaLocal servicoDeEmpresaLocal)
        {
            // An empty report list is passed, so only what ObterBoletosParaImpressao itself adds
            // is printed with the boletos.
            List<RelatorioModeloFatura> relatorios = new List<RelatorioModeloFatura>();
            var dictPDFBoleto = servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletos, relatorios);

            // Lists the rendered boletos' codes, such as "12,15", for the error message below.
            var ids = string.Join(",", dictPDFBoleto.Keys.Select(x => x.Codigo));

            // With no rendered content the method logs and throws. The calling route's catch then
            // turns that into an error response.
            if (dictPDFBoleto.Values.Any() == false)
            {
                var msgError = "Não foi possivel gerar o PDF para o(s) boleto(s) de Id(s) [" + ids + "]";
                _log.LogInformation(msgError);
                throw new Exception(msgError);
            }
            _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}] ::::  Memory Stream");
            var todasAsExportacoesDeBoletoDeCobrancaStream = this.Resolve<ITodasAsExportacaoDeBoletoDeCobrancaStream>();

            // The company comes from the first rendered boleto's EmpresaId. All boletos are
            // exported with that company's settings.
            var empresa = servicoDeEmpresaLocal.ObterPor(dictPDFBoleto.FirstOrDefault().Key.EmpresaId);
            // Clears saving, directory and file name on this company instance before it is given
            // to the exporter, so the export uses those cleared values.
            empresa.SalvarBoleto = false;
            empresa.DiretorioParaBoleto = string.Empty;
            empresa.NomeDoPdfDoBoleto = string.Empty;
            var caminhoArquivo = todasAsExportacoesDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(dictPDFBoleto.ToList(), empresa);

            // The exported file is read back from the returned path, and its in-memory content
            // becomes the response body.
            ArquivoCobranca arquivo = servicoDeArquivoCobranca.LerArquivo(caminhoArquivo);
            // The braces after the constructor are a plain block, not an object initializer. They
            // override the status, the content type and the content writer set up from the file
            // path.
            var response = new GenericFileResponse(caminhoArquivo, this.Context);
            {
                response.StatusCode = HttpStatusCode.OK;
                response.ContentType = "application/pdf";
                response.Contents = stream => arquivo.ConteudoMemoryStream.WriteTo(stream);
            }

            return response;
        }

        /// <summary>
        /// Static so that every instance of this module locks on the same object.
        /// </summary>
        private readonly static Object StaticObject = new Object();
        /// <summary>
        /// Handles standalone and grouped boleto creation. The lock lets only one such request run
        /// at a time, and callers of either route wait for each other.
        /// </summary>
        private Response Processar(dynamic parameters)
        {
            lock (MeldeVel.Service.Servicos.Api.v2.ApiCobrancaV2.StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                    IServicoDeBoletoAvulso servicoDeBoletoAvulso = this.Resolve<IServicoDeBoletoAvulso>();
                    IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                    IServicoDeEmpresaLocal servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

                    var servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();

                    // "impresso" defaults to "N". A PDF is produced only for "S" or "True" (any
                    // case). For example, "1" or "sim" returns the 201 message instead.
                    string param = Request.Query["impresso"].Default<string>(SimOuNaoTipoNao);

                    var body = ApiExtensions.ObterBodyString(Request);

                    var gerarPDF = string.Equals(param, SimOuNaoTipoSim, StringComparison.OrdinalIgnoreCase) || string.Equals(param, bool.TrueString, StringComparison.OrdinalIgnoreCase);

                    // An empty body deserializes to null and gets a 400 reply. Malformed JSON
                    // throws and is caught by the outer catch.
                    var boletoAvulso = JsonConvert.DeserializeObject<BoletoAvulso>(body);
                    if (boletoAvulso == null)
                    {
                        var msg = "Nenhum boleto avulso enviado na requisição";
                        return ApiExtensions.ObterJsonResponse(Context, msg, HttpStatusCode.BadRequest);
                    }

                    try
                    {
                        // The route's company code overrides any EmpresaId sent in the body.
                        boletoAvulso.EmpresaId = parameters.codigoDaEmpresa;

                        // The boleto is saved and processed before the PDF decision. A later PDF
                        // failure does not prevent the boleto from being created.
                        BoletoDeCobranca boletoCobranca = servicoDeBoletoAvulso.SalvarEProcessarIndividual(boletoAvulso);

                        if (gerarPDF == false)
                        {
                            var boletoGerado = "Boleto de Nosso número [" + boletoCobranca.NossoNumero + "] gerado com sucesso";

                            return ApiExtensions.ObterJsonResponse(Context, boletoGerado, HttpStatusCode.Created);
                        }
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}] ::::  PDF Stream");

                        var response = ObterGenericFileResponse(servicoDeBoletoDeCobranca, new List<BoletoDeCobranca>() { boletoCobranca }, servicoDeArquivoCobranca, servicoDeEmpresaLocal);
                        _log.LogInformation($"Retorno do Metodo {Request.Method}, Url:{Request.Url} Status: {response.StatusCode}]");


                        return response;
                    }
                    catch (Exception e)
                    {
                        // The inner catch covers generation and PDF errors, and the outer one
                        // covers service resolution and body parsing. Both reply through
                        // ObterResponseDeErro.
                        return (ApiExtensions.ObterResponseDeErro(Context, e, Request.Url));
                    }
                }
                catch (Exception e)
                {
                    return (ApiExtensions.ObterResponseDeErro(Context, e, Request.Url));
                }

            }
        }
    }
    #endregion
}
