/*
 * Serves an authenticated JSON API under /api/v2 for reading the companies of the logged-in
 * database and for querying, issuing, cancelling and changing the due date of boletos. The
 * constructor sets up a logger backed by a LiteDB repository, loads the user list when it is
 * empty, enables API-key authentication and registers each route, either as a lambda or as a
 * private method. Each handler locks StaticObject, logs the call and resolves
 * IServicoDeEmpresaLocal or IServicoDeBoletoDeCobranca through AppExtentions. It then maps the
 * domain records to the Empresa or Boleto DTOs and returns them with a JSON serializer built from
 * Context.Environment. Boleto lookups all call ConsultarBoletoPorParceiroViaApi, with a partner
 * code or with null, and then filter the result in memory. Any exception inside a handler becomes
 * the response built by ObterResponseDeErro for the request URL.
 */
using System.Runtime.CompilerServices;
using Nancy;
using Nancy.Responses;
using Nancy.Authentication.Stateless;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.EmailDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.HistoricoDeCobranca.TiposDeBaixa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Notificacoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using Newtonsoft.Json;
using Nancy.Security;
using Microsoft.Extensions.Logging;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
#pragma warning disable OPENAPI0001 // Use RoutePrefix instead of full path in route
        /// <summary>
        /// The base path "/api/v2" prefixes every route registered below, so "obterempresa" answers
        /// at /api/v2/obterempresa. empresaLogada supplies the CompanyDb that both company routes
        /// query.
        /// </summary>
        public ApiCobrancaV2(IEmpresaLogada empresaLogada, ITodosOsEnumeradores todosOsEnumeradores) : base("/api/v2")
        {
            // Each construction of the module creates a new EventoLog repository and logger
            // factory, so the handlers' log entries go to LiteDB through the provider added below.
            var todoOsEventoLogRepositorio = new RepositorioLiteDb<EventoLog>();

            var loggerFactory = LoggerFactory.Create(c =>
            {
                // The minimum level is Debug, so the Information entry each handler writes at its
                // start is kept.
                c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug);
            });

            _log = loggerFactory.CreateLogger<ApiCobrancaV2>();

            // The users are loaded from the local repository only when the list holds none; a list
            // that already has users is kept as it is.
            if (UserDatabase.Users.Count == 0)
                UserDatabase.Users = UserRepositorio.ObterUsuariosDoRepositorioLocal();

            // Combined with the stateless hook below, a request whose Authorization header maps to
            // no user has no current user, and Nancy rejects it before any route handler runs.
            this.RequiresAuthentication();

            // The whole Authorization header value is passed as the API key; if GetUserFromApiKey
            // finds no match, the request stays unauthenticated.
            StatelessAuthentication.Enable(this, new StatelessAuthenticationConfiguration((ctx) => UserDatabase.GetUserFromApiKey(ctx.Request.Headers.Authorization)));
            
            //Rotas
            Get("obterempresa", parameters =>
            {
                // Every handler in this class locks the same StaticObject, so a call that arrives
                // while another holds the lock waits. The lock is released on every return,
                // including the one from the catch block.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // ObterPor is filtered by the CompanyDb of the logged company, so only
                        // companies of that database are listed.
                        var empresaLocal = AppExtentions
                        .Resolve<IServicoDeEmpresaLocal>(this).ObterPor(database: empresaLogada.CompanyDb);

                        var listaDeEmpresas = new List<Empresa>();

                        // Each local record is copied into the DTO in order, with Codigo becoming
                        // Id. An empty result still returns 200 with an empty JSON array.
                        empresaLocal.ForEach(c => {
                            var empresa = new Empresa
                            {
                                Id = c.Codigo,
                                BancoDeDados = c.BancoDeDados,
                                NomeDaEmpresa = c.NomeDaEmpresa,
                                CodigoDaFilial = c.CodigoDaFilial
                            };

                            listaDeEmpresas.Add(empresa);
                        });

                        var response = new JsonResponse<List<Empresa>>(listaDeEmpresas.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // Errors from resolving the service, from the query or from building the
                        // response all end here, so the route never lets an exception escape.
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
            
            Get("obterempresaatual/{codigoDaEmpresa}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // The TryParse result is ignored, so a non-numeric code such as "abc"
                        // leaves codigoDaEmpresa at 0. It then reaches the 400 below unless some
                        // company has code 0.
                        int.TryParse(parameters.codigoDaEmpresa, out int codigoDaEmpresa);

                        var empresaLocal = AppExtentions
                            .Resolve<IServicoDeEmpresaLocal>(this).ObterPor(database: empresaLogada.CompanyDb);

                        // If several companies share the code, only the first one returned by
                        // ObterPor is used.
                        var empresaFiltrada = empresaLocal.FirstOrDefault(c => c.Codigo == codigoDaEmpresa);

                        if (empresaFiltrada == null)
                            return Context.ObterJsonResponse($"Empresa de código [{codigoDaEmpresa}] inválida!", HttpStatusCode.BadRequest);

                        var empresa = new Empresa
                        {
                            Id = empresaFiltrada.Codigo,
                            BancoDeDados = empresaFiltrada.BancoDeDados,
                            NomeDaEmpresa = empresaFiltrada.NomeDaEmpresa,
                            CodigoDaFilial = empresaFiltrada.CodigoDaFilial
                        };

                        var response = new JsonResponse<Empresa>(empresa, new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });

            // Handled by consultarBoleto below, which looks the boleto up by its Codigo.
            Get("consultarboleto/{codigoDeBoleto}", consultarBoleto);
            Get("consultarboletoporparceiro/{codigoDoParceiro}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // A partner code of 0 is answered with 400 before the service is touched.
                        if (parameters.codigoDoParceiro == 0)
                        {
                            return Context.ObterJsonResponse($"Código [{parameters.codigoDoParceiro}] de parceiro inválido!", HttpStatusCode.BadRequest);
                        }

                        // As in every boleto route, the resolved service gets ChamadoPeloServico
                        // set before it is called.
                        var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                        servico.ChamadoPeloServico = true;

                        var listaDeBoletos = servico.ConsultarBoletoPorParceiroViaApi((int)parameters.codigoDoParceiro);

                        // Keeps only boletos whose numeric Status is among the statuses listed by
                        // ObterLista other than Cancelado. For example, a cancelled boleto is
                        // dropped, and so is a boleto whose status is not in that list at all.
                        var boletoRetorno = listaDeBoletos
                            .Where(c => MeldeVel.Dominio.Comum.Enumeradores.EnumExtentions
                                .ObterLista(EnumeradorDaCobrancaBancaria.Status)
                                    .Where(c => c.ID != StatusDeBoletoEnum.Cancelado)
                                    .Select(c => c.ID.To<int>())
                                    .Contains(c.Status.To<int>()))
                            .Where(c => c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.NotaDimob &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.NotaDimob1 &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.EntradaEstoque &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.EntradaMercadoria &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.Estorno)
                            .Select(x => new Boleto
                            {
                                Id = x.Codigo,
                                DataDoVencimento = x.DataVencimento,
                                CodigoDoParceiro = x.ParceiroCodigo,
                                NomeDoParceiro = x.ParceiroNome,
                                NossoNumero = x.NossoNumero,
                                NotaFiscal = x.DocumentoId,
                                NumeroDaParcela = x.ParcelaId,
                                TipoDeDocumento = ConverteTipoDeDocumento.ObterTipoDeDocumento(x.TipoDeDocumentoEnum),
                                ValorDoBoleto = x.ValorDocumento,
                                ValorDoDesconto = x.Desconto,
                                ValorDeAbatimento = x.ValorDeAbatimento,
                                ValorDeJuros = x.JurosPorAtraso,
                                ValorDeMulta = x.MultaPorAtraso,
                                LinhaDigitavel = x.LinhaDigitavel,
                                SituacaoId = x.Situacao,
                                StatusId = x.Status,
                                StatusDescricao = x.StatusEnum.GetDescription(),
                                LinkUrl = x.LinkUrlPix,
                                TipoCobranca = x.TipoCobrancaEnum.GetDescription(),
                                SerialDaNf = x.SerialDaNf
                            })
                            .ToList();

                        // An empty list is still a 200 response with an empty array, so a partner
                        // with no open boletos is not reported as an error.
                        var response = new JsonResponse<List<Boleto>>(boletoRetorno.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
            Get("pesquisarboletopornossonumero/{nossoNumero}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // Only a null route value is refused here; any other string goes on to the
                        // search.
                        if (parameters.nossoNumero == null)
                        {
                            return Context.ObterJsonResponse($"Código [{parameters.nossoNumero}] de nosso número inválido!", HttpStatusCode.BadRequest);
                        }

                        string nossoNumeroFiltrado = parameters.nossoNumero;

                        var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                        servico.ChamadoPeloServico = true;

                        // Passing null fetches the unfiltered list from the service, which is then
                        // narrowed in memory.
                        var listaDeBoletos = servico.ConsultarBoletoPorParceiroViaApi(null);

                        // The match is an exact string comparison, so "00123" does not find a
                        // boleto stored as "123". The same status and document-type filters as the
                        // partner route then apply, so a cancelled boleto with that number yields
                        // an empty list.
                        var boletoRetorno = listaDeBoletos
                            .Where(c => c.NossoNumero == nossoNumeroFiltrado)
                            .Where(c => MeldeVel.Dominio.Comum.Enumeradores.EnumExtentions
                                .ObterLista(EnumeradorDaCobrancaBancaria.Status)
                                    .Where(c => c.ID != StatusDeBoletoEnum.Cancelado)
                                    .Select(c => c.ID.To<int>())
                                    .Contains(c.Status.To<int>()))
                            .Where(c => c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.NotaDimob &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.NotaDimob1 &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.EntradaEstoque &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.EntradaMercadoria &&
                                        c.TipoDeDocumentoEnum != TipoDeDocumentoEnum.Estorno)
                            .Select(x => new Boleto
                            {
                                Id = x.Codigo,
                                DataDoVencimento = x.DataVencimento,
                                CodigoDoParceiro = x.ParceiroCodigo,
                                NomeDoParceiro = x.ParceiroNome,
                                NossoNumero = x.NossoNumero,
                                NotaFiscal = x.DocumentoId,
                                NumeroDaParcela = x.ParcelaId,
                                TipoDeDocumento = ConverteTipoDeDocumento.ObterTipoDeDocumento(x.TipoDeDocumentoEnum),
                                ValorDoBoleto = x.ValorDocumento,
                                ValorDoDesconto = x.Desconto,
                                ValorDeAbatimento = x.ValorDeAbatimento,
                                ValorDeJuros = x.JurosPorAtraso,
                                ValorDeMulta = x.MultaPorAtraso,
                                LinhaDigitavel = x.LinhaDigitavel,
                                SituacaoId = x.Situacao,
                                StatusId = x.Status,
                                StatusDescricao = x.StatusEnum.GetDescription(),
                                LinkUrl = x.LinkUrlPix,
                                TipoCobranca = x.TipoCobrancaEnum.GetDescription(),
                                SerialDaNf = x.SerialDaNf
                            })
                            .ToList();

                        var response = new JsonResponse<List<Boleto>>(boletoRetorno.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });

            Post("gerarboleto", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // The raw body text is read first and then parsed by Json.NET. Malformed
                        // JSON throws, and the catch turns the exception into the error response.
                        var body = ApiExtensions.ObterBodyString(Request);

                        var boletoRecebido = JsonConvert.DeserializeObject<GerarBoletoRequest>(body);

                        // A body that deserializes to null, such as the JSON literal null, is
                        // answered with 400.
                        if (boletoRecebido == null)
                        {
                            return Context.ObterJsonResponse("Nenhum boleto enviado na requisição", HttpStatusCode.BadRequest);
                        }

                        var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                        servico.ChamadoPeloServico = true;

                        // The service returns a GerarBoletoRequest, and that object is sent back
                        // as the response body.
                        var boletoRetorno = servico.GerarBoletoViaApi(boletoRecebido);

                        var response = new JsonResponse<GerarBoletoRequest>(boletoRetorno, new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
            // POST requests to gerarboletopix are served by alterarVencimentoDoBoleto, which reads
            // a due date from the body.
            Post("gerarboletopix/{codigoDeBoleto}", alterarVencimentoDoBoleto);

            Get("cancelarboleto/{codigoDeBoleto}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // The code stays a dynamic route value, so the CancelaBoletoPelaApi call
                        // below is bound at runtime from it.
                        var codigoDeBoletoRecebido = parameters.codigoDeBoleto;

                        var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                        servico.ChamadoPeloServico = true;

                        var mensagemDeRetorno = string.Empty;

                        var cancelou = servico.CancelaBoletoPelaApi(codigoDeBoletoRecebido, out mensagemDeRetorno);

                        // On success, the body is a one-element array holding the service's
                        // message. On failure, that message is replaced by a fixed text and the
                        // status becomes 400.
                        var response = new JsonResponse<string[]>((cancelou) ? new string[] { mensagemDeRetorno } : new [] { "Não foi possivel realizar esse processo, tente novamente!" }, new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = cancelou ? HttpStatusCode.OK : HttpStatusCode.BadRequest
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });

            Post("alterarboleto/{codigoDeBoleto}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        //Converte json para texto
                        var body = ApiExtensions.ObterBodyString(Request);

                        // Kept as a dynamic route value, so the AtualizarVencimentoBoletoPelaApi
                        // call below is bound at runtime.
                        var codigoDeBoleto = parameters.codigoDeBoleto;

                        //Converte json para campos
                        var boletoRecebido = JsonConvert.DeserializeObject<Boleto>(body);

                        // A body without dataDoVencimento leaves the field at DateTime.MinValue
                        // and gets 400. Only the due date is read from the received Boleto.
                        if (boletoRecebido == null || boletoRecebido.DataDoVencimento == DateTime.MinValue)
                        {
                            return Context.ObterJsonResponse("Nenhum boleto/dataDoVencimento enviado na requisição", HttpStatusCode.BadRequest);
                        }

                        var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                        servico.ChamadoPeloServico = true;

                        var msgRetorno = string.Empty;

                        var alterou = servico.AtualizarVencimentoBoletoPelaApi(codigoDeBoleto, boletoRecebido.DataDoVencimento, out msgRetorno);

                        // The body has the same shape as in the cancel route: the service message
                        // on success, or a fixed text with 400 on failure.
                        var response = new JsonResponse<string[]>((alterou) ? new[] { msgRetorno } : new[] { "Não foi possivel realizar esse processo, tente novamente!" }, new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        {
                            StatusCode = alterou ? HttpStatusCode.OK : HttpStatusCode.BadRequest
                        };
                        
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
        }
#pragma warning restore OPENAPI0001 // Use RoutePrefix instead of full path in route

        /// <summary>
        /// Fetches the full list with a null partner and keeps only records whose Codigo equals the
        /// requested code. Unlike the partner and nosso-número routes, it applies no status or
        /// document-type filter, so a cancelled boleto is still returned.
        /// </summary>
        private Nancy.Response consultarBoleto(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                    var codigoDeBoleto = (int)parameters.codigoDeBoleto;

                    // Code 0 is refused with 400 before the service is resolved.
                    if (codigoDeBoleto == 0)
                    {
                        return Context.ObterJsonResponse($"Código [{codigoDeBoleto}] de boleto inválido!", HttpStatusCode.BadRequest);
                    }

                    var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                    servico.ChamadoPeloServico = true;

                    var boletoRetorno = servico.ConsultarBoletoPorParceiroViaApi(null)
                        .Where(c => c.Codigo == codigoDeBoleto)
                        .Select(x => new Boleto
                        {
                            Id = x.Codigo,
                            DataDoVencimento = x.DataVencimento,
                            CodigoDoParceiro = x.ParceiroCodigo,
                            NomeDoParceiro = x.ParceiroNome,
                            NossoNumero = x.NossoNumero,
                            NotaFiscal = x.DocumentoId,
                            NumeroDaParcela = x.ParcelaId,
                            TipoDeDocumento = ConverteTipoDeDocumento.ObterTipoDeDocumento(x.TipoDeDocumentoEnum),
                            ValorDoBoleto = x.ValorDocumento,
                            ValorDoDesconto = x.Desconto,
                            ValorDeAbatimento = x.ValorDeAbatimento,
                            ValorDeJuros = x.JurosPorAtraso,
                            ValorDeMulta = x.MultaPorAtraso,
                            LinhaDigitavel = x.LinhaDigitavel,
                            SituacaoId = x.Situacao,
                            StatusId = x.Status,
                            StatusDescricao = x.StatusEnum.GetDescription(),
                            LinkUrl = x.LinkUrlPix,
                            TipoCobranca = x.TipoCobrancaEnum.GetDescription(),
                            SerialDaNf = x.SerialDaNf
                        })
                        .ToList();

                    // The body is always a list, holding the matching boleto or nothing, with
                    // status 200 in both cases.
                    return new JsonResponse<List<Boleto>>(boletoRetorno, new DefaultJsonSerializer(Context.Environment), Context.Environment)
                    {
                        StatusCode = HttpStatusCode.OK
                    };
                }
                catch (Exception ex)
                {
                    return Context.ObterResponseDeErro(ex, Request.Url);
                }
            }
        }

        /// <summary>
        /// Cancels a boleto by its integer code after rejecting 0. Its response is the plain
        /// service message through ObterJsonResponse, with 200 or 400 depending on the result.
        /// </summary>
        private Nancy.Response cancelarBoleto(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                    var codigoDeBoleto = (int)parameters.codigoDeBoleto;

                    if (codigoDeBoleto == 0)
                    {
                        return Context.ObterJsonResponse($"Código [{codigoDeBoleto}] de boleto inválido!", HttpStatusCode.BadRequest);
                    }

                    var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                    servico.ChamadoPeloServico = true;

                    var mensagemDeRetorno = string.Empty;

                    // The service's message is returned whether or not the cancellation succeeded.
                    var cancelou = servico.CancelaBoletoPelaApi(codigoDeBoleto, out mensagemDeRetorno);

                    return Context.ObterJsonResponse(mensagemDeRetorno, cancelou ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
                }
                catch (Exception ex)
                {
                    return Context.ObterResponseDeErro(ex, Request.Url);
                }
            }
        }

        /// <summary>
        /// Changes a boleto's due date. The code is checked before the body is read, so a request
        /// with code 0 is refused without parsing its JSON.
        /// </summary>
        private Nancy.Response alterarVencimentoDoBoleto(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                    var codigoDeBoleto = (int)parameters.codigoDeBoleto;

                    if (codigoDeBoleto == 0)
                    {
                        return Context.ObterJsonResponse($"Código [{codigoDeBoleto}] de boleto inválido!", HttpStatusCode.BadRequest);
                    }

                    //Converte json para texto
                    var body = ApiExtensions.ObterBodyString(Request);

                    //Converte json para campos
                    var boletoRecebido = JsonConvert.DeserializeObject<Boleto>(body);

                    // As in alterarboleto, a missing body or due date gets 400.
                    if (boletoRecebido == null || boletoRecebido.DataDoVencimento == DateTime.MinValue)
                    {
                        return Context.ObterJsonResponse("Nenhum boleto/dataDoVencimento enviado na requisição", HttpStatusCode.BadRequest);
                    }

                    var servico = AppExtentions.Resolve<IServicoDeBoletoDeCobranca>(this);
                    servico.ChamadoPeloServico = true;

                    var msgRetorno = string.Empty;

                    var alterou = servico.AtualizarVencimentoBoletoPelaApi(codigoDeBoleto, boletoRecebido.DataDoVencimento, out msgRetorno);

                    // Unlike alterarboleto, the service's own message is returned on failure as
                    // well, as a single JSON value rather than an array.
                    return Context.ObterJsonResponse(msgRetorno, alterou ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
                }
                catch (Exception ex)
                {
                    return Context.ObterResponseDeErro(ex, Request.Url);
                }
            }
        }
            
        /// <summary>
        /// The company DTO that both company routes fill from local company records; Id carries the
        /// record's Codigo.
        /// </summary>
        public class Empresa
        {
            public int Id { get; set; }
            public string BancoDeDados { get; set; }
            public string NomeDaEmpresa { get; set; }
            public int CodigoDaFilial { get; set; }
        }
    }
}
