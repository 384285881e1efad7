/*
 * Serves an authenticated HTTP API under "api/v2" that lists, approves and rejects payment
 * documents for the approver named in the route. The constructor sets up authentication from the
 * Authorization header, builds a logger that writes to a LiteDb event repository, and registers
 * three route handlers. Each handler takes one process-wide lock, logs the call, checks its route,
 * query and body input, resolves IServicoAprovacaoPagamento and hands the work to it, turning the
 * outcome into a JSON response. Any exception thrown inside a handler becomes a 500 response
 * carrying the exception message.
 */
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.Models;
using MeldeVel.Service.Servicos.Api;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Authentication.Stateless;
using Nancy.Responses;
using Nancy.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public class ApiPagamentoV2 : NancyModule
    {
        /// <summary>
        /// Static lock shared by every instance of the module, so only one request across all three
        /// routes runs at a time and calls into the payment service never overlap.
        /// </summary>
        private static readonly object StaticObject = new object();
        
        public ApiPagamentoV2()
            : base("api/v2")
        {

            this.RequiresAuthentication();
            this.EnableCors();

            // For each request, the raw Authorization header value goes to
            // UserDatabase.GetUserFromApiKey, and the user it returns becomes the current user.
            // RequiresAuthentication then answers 401 when that lookup yields no user.
            var statelessAuthConfig = new StatelessAuthenticationConfiguration(ctx =>
                UserDatabase.GetUserFromApiKey(ctx.Request.Headers.Authorization));

            StatelessAuthentication.Enable(this, statelessAuthConfig);

            //# Log de Eventos da Conciliação
            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<InventApp.Client.InfrasLiteDb.RepositorioLiteDb<EventoLog>>();
            // Entries at Debug level and above go to the LiteDb event repository resolved from the
            // kernel.
            var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
            
            var log = loggerFactory.CreateLogger<ApiPagamentoV2>();

            Get("/{ambiente}/pagamento/{usuarioaprovador}/aprovacoes", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {                        
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        string usuarioAprovador = parameters.usuarioaprovador;
                        string filialCodigo = Request.Query.filialcodigo;
                        string datainicio = Request.Query.datainicio;
                        string datafinal = Request.Query.datafinal;

                        // Every query value is optional. Without datainicio the filter starts
                        // today, without datafinal it has no end, and filialcodigo "12" gives
                        // FilialIds [12]. A value that cannot be parsed throws, and the catch
                        // below returns that as a 500.
                        var filtroAprovacaoPagamento = ObterParametroAprovacao(usuarioAprovador, filialCodigo, datainicio, datafinal);

                        var servicoAprovacaoPagamento = this.Resolve<IServicoAprovacaoPagamento>();

                        var documentosDisponiveisAprovacao = servicoAprovacaoPagamento.ObterDisponiveisAprovacao(filtroAprovacaoPagamento);

                        // An empty result is answered with a 400 and a message, not with an empty
                        // JSON array, so clients must treat that status as "nothing pending".
                        if (documentosDisponiveisAprovacao.Any())
                        {
                            var response = new JsonResponse<List<DocumentoAprovacaoPagamento>>(documentosDisponiveisAprovacao.ToList(),
                                new DefaultJsonSerializer(Context.Environment), Context.Environment);
                            response.StatusCode = HttpStatusCode.OK;

                            return response;
                        }

                        return Context.ObterJsonResponse("Nenhum documento encontrado para aprovação", HttpStatusCode.BadRequest);
                    }
                    catch(Exception ex)
                    {
                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }

            });

            Post<JsonResponse>("/{ambiente}/pagamento/{usuarioaprovador}/aprovar", parameters =>
            {
                lock (StaticObject)
                {

                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        string usuarioAprovador = parameters.usuarioaprovador;

                        // The approver comes only from the route segment. It is checked before the
                        // body is read, so a bad approver never reaches deserialization.
                        if (string.IsNullOrEmpty(usuarioAprovador))
                        {
                            return Context.ObterJsonResponse($"O usuário aprovador [{usuarioAprovador}] inválido!", HttpStatusCode.BadRequest);
                        }

                        var body = this.Request.ObterBodyString();

                        // The body must be a JSON array of DocumentoAprovacaoPagamento. An empty
                        // body deserializes to null and gets the 400 below, while malformed JSON
                        // throws and ends as a 500.
                        var documentos = JsonConvert.DeserializeObject<List<DocumentoAprovacaoPagamento>>(body);

                        if (documentos == null || !documentos.Any())
                        {
                            return Context.ObterJsonResponse($"Nenhum documento enviado na requisição", HttpStatusCode.BadRequest);
                        }

                        var servicoAprovacaoPagamento = this.Resolve<IServicoAprovacaoPagamento>();

                        // The whole list is approved in one service call with the route's
                        // approver. A failure part way through surfaces only as the exception
                        // message.
                        servicoAprovacaoPagamento.AprovarDocumentos(documentos, usuarioAprovador);

                        return Context.ObterJsonResponse($"Documentos aprovados", HttpStatusCode.OK);

                    }
                    catch (Exception ex)
                    {
                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
                
            });

            Post<JsonResponse>("/{ambiente}/pagamento/{usuarioaprovador}/reprovar", parameters =>
            {
                lock (StaticObject)
                {

                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        string usuarioAprovador = parameters.usuarioaprovador;
                        // The rejection reason is read from the query string, not from the body.
                        // The body carries only the document list.
                        string motivoReprovacao = Request.Query.motivoreprovacao;

                        if (string.IsNullOrEmpty(usuarioAprovador))
                        {
                            return Context.ObterJsonResponse($"O usuário aprovador [{usuarioAprovador}] inválido!", HttpStatusCode.BadRequest);
                        }

                        if (string.IsNullOrEmpty(motivoReprovacao))
                        {
                            return Context.ObterJsonResponse($"Motivo de reprovação não informado!", HttpStatusCode.BadRequest);
                        }

                        var body = this.Request.ObterBodyString();

                        var documentos = JsonConvert.DeserializeObject<List<DocumentoAprovacaoPagamento>>(body);

                        if (documentos == null || !documentos.Any())
                        {
                            return Context.ObterJsonResponse($"Nenhum documento enviado na requisição", HttpStatusCode.BadRequest);
                        }

                        var servicoAprovacaoPagamento = this.Resolve<IServicoAprovacaoPagamento>();

                        servicoAprovacaoPagamento.ReprovarDocumentos(documentos, usuarioAprovador, motivoReprovacao);

                        return Context.ObterJsonResponse($"Documentos reprovados, motivo [{motivoReprovacao}]", HttpStatusCode.OK);

                    }
                    catch (Exception ex)
                    {
                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }

            });
        }

        /// <summary>
        /// Turns the raw query strings into a FiltroAprovacaoPagamento. Missing or empty values
        /// fall back to defaults, and present values are converted with no validation beyond what
        /// Convert throws.
        /// </summary>
        private FiltroAprovacaoPagamento ObterParametroAprovacao(string usuarioAprovador, string filialCodigo, string datainicio, string datafinal)
        {
            DateTime dtInicio = DateTime.Today;
            DateTime? dtFinal = null;

            if (!string.IsNullOrEmpty(datainicio))
            {
                // Convert.ToDateTime parses with the server's current culture, so the accepted
                // date format depends on that setting.
                dtInicio = Convert.ToDateTime(datainicio);
            }

            if (!string.IsNullOrEmpty(datafinal))
            {
                dtFinal = Convert.ToDateTime(datafinal);
            }

            var filtroAprovacaoPagamento = new FiltroAprovacaoPagamento()
            {
                Usuario = usuarioAprovador,
                FilialIds = string.IsNullOrEmpty(filialCodigo) ? new List<int>() : new List<int>() { Convert.ToInt32(filialCodigo.Trim()) },
                DataDeInicio = dtInicio,
                DataDeTermino = dtFinal
            };

            return filtroAprovacaoPagamento;
        }
    }

}
