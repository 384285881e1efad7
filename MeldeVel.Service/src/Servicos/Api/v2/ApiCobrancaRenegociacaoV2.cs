/*
 * Serves an authenticated HTTP API under "api/v2" for renegotiating a company's open collection
 * installments. It lists a client's open installments, reads and filters renegotiations, approves,
 * rejects and cancels one, and creates a new one. Each route first finds the local company from
 * the path code, limited to the logged-in company's database, then calls IServicoRenegociacao and
 * turns the result into JSON. Routes that change state read the record back afterwards and treat
 * an Observacao containing "Erro" as failure. Creation runs the posted body through
 * AtualizarDadosParcelas before generating proposals, saving and, by default, approving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.Models;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Authentication.Stateless;
using Nancy.Responses;
using Nancy.Security;
using Newtonsoft.Json;
using InventApp.Client;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;

namespace MeldeVel.Service.Servicos.Api.v2
{
    /// <summary>
    /// Nancy module whose constructor registers every route. Each handler resolves its services per
    /// request and shares the company, logger and lock captured in the constructor.
    /// </summary>
    public class ApiCobrancaRenegociacaoV2 : NancyModule
    {
        /// <summary>
        /// Static, so one lock covers every instance of this module. Every handler body runs inside
        /// it, so renegotiation requests are handled one at a time.
        /// </summary>
        static readonly object StaticObject = new object();

        /// <summary>
        /// The base path "api/v2" is prefixed to every route below. The objects created here before
        /// the routes are captured by the handler closures and reused by every request this
        /// instance serves.
        /// </summary>
        public ApiCobrancaRenegociacaoV2()
            : base("api/v2")
        {
            // Requests without an authenticated user are rejected before any route handler runs.
            this.RequiresAuthentication();
            this.EnableCors();

            // The user is looked up from the raw Authorization header value, used as an API key,
            // through UserDatabase.GetUserFromApiKey.
            var statelessAuthConfiguration = new StatelessAuthenticationConfiguration(ctx => UserDatabase.GetUserFromApiKey(ctx.Request.Headers.Authorization));
            this.EnableStatelessAuthentication(statelessAuthConfiguration);

            // Resolved once per module instance. Its CompanyDb is the database every company
            // lookup below must match, so a caller can only reach companies stored in the
            // logged-in database.
            var empresaLogada = this.Resolve<IEmpresaLogada>();
            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
            // Log entries at Debug level and above go to the LiteDb-backed EventoLog repository
            // resolved from the service kernel.
            var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
            var log = loggerFactory.CreateLogger<ApiCobrancaRenegociacaoV2>();

            // Returns the open installments of one client that can be renegotiated, with optional
            // date ranges and paging taken from the query string.
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/{codigoCliente}/parcelas", parameters =>
            {
                // Held for the whole request, including the service calls and building the
                // response.
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        var codigoDaEmpresa = parameters.codigoDaEmpresa;
                        var codigoCliente = parameters.codigoCliente;
                        // An absent limite becomes 0. Both limite and pagina go into the filter
                        // unchanged as LimitarLinha and PularLinhas, so pagina=3 sets PularLinhas
                        // to 3.
                        int limite = Request.Query["limite"] ?? 0;
                        var pagina = Request.Query["pagina"] ?? 0;
                        // Absent dates stay null and ObterDataConvertida keeps them null, leaving
                        // that bound open. The due-date keys must be sent exactly as
                        // "datavencientoinicio" and "datavencientofinal".
                        string dataDocumentoInicio = Request.Query["datadocumentoinicio"] ?? null;
                        string dataDocumentoFinal = Request.Query["datadocumentofinal"] ?? null;
                        string dataVencimentoInicio = Request.Query["datavencientoinicio"] ?? null;
                        string dataVencimentoFinal = Request.Query["datavencientofinal"] ?? null;
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        // Both the database and the path code must match; if no local company
                        // matches, the request ends with 400 before any renegotiation service is
                        // resolved.
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();

                        var todasFiliais = this.Resolve<ITodasAsFiliais>();
                        var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
                        var detalhe = detalhesDaEmpresa.Obter();
                        var filiais = todasFiliais.ObterTodas(empresaLocalSelecionada.BancoDeDados);
                        // With multiple branches enabled, the branch is the one whose Codigo
                        // equals the company's CodigoDaFilial; otherwise it is the first branch of
                        // that database. If no branch is found, reading filial.Codigo throws and
                        // the catch block builds the response.
                        var filial = detalhe.MultiplasFiliaisAtivada ? filiais.FirstOrDefault(c => c.Codigo == empresaLocalSelecionada.CodigoDaFilial) : filiais.FirstOrDefault();

                        var filtro = new FiltroRenegociacaoParcela
                        {
                            FilialId = filial.Codigo,
                            CodigoCliente = codigoCliente,
                            DataDocumentoDe = ObterDataConvertida(dataDocumentoInicio),
                            DataDocumentoAte = ObterDataConvertida(dataDocumentoFinal),
                            DataVencientoDe = ObterDataConvertida(dataVencimentoInicio),
                            DataVencimentoAte = ObterDataConvertida(dataVencimentoFinal),
                            LimitarLinha = limite,
                            PularLinhas = pagina
                        };

                        // The installments come from the selected company plus the filter built
                        // above.
                        var parcelas = servicoRenegociacao.ObterParcelaParaRenegociarPor(empresaLocalSelecionada, filtro);
                        // An empty result is answered with 400 and a message, not with an empty
                        // 200 list.
                        if (!parcelas.Any())
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma parcelas em aberto encontra para a Empresa/Parceiro [{codigoDaEmpresa}/{codigoCliente}] passado!", HttpStatusCode.BadRequest);
                        // Serialized with Nancy's default JSON serializer for the current
                        // environment, not Newtonsoft.
                        JsonResponse<List<RenegociacaoParcela>> response = new JsonResponse<List<RenegociacaoParcela>>(parcelas, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the handler, including invalid dates or a missing
                        // branch, becomes the shared error response, which also receives the
                        // request URL.
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });


            // Returns one renegotiation by id, only if it belongs to the company named in the
            // path.
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/{id}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int codigoDaEmpresa = parameters.codigoDaEmpresa;
                        int id = parameters.id;
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        // Same company selection as the other routes; a code outside the logged-in
                        // database gets 400.
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        // The id must convert to int. The false argument is passed unchanged to
                        // the service, as in the approve and cancel routes.
                        var model = servicoRenegociacao.ObterRenegociacaoPor(id, false);
                        // A renegotiation of another company gets the same 400 "not found" answer
                        // as a missing one, so a caller cannot tell them apart.
                        if (model == null || model.EmpresaId != empresaLocalSelecionada.Codigo)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma renegociação encontrado com código [{id}] passado!", HttpStatusCode.BadRequest);

                        JsonResponse<Renegociacao> response = new JsonResponse<Renegociacao>(model, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });

            // Lists the company's renegotiations, filtered by optional dates, branch, status and
            // partner from the query string.
            Get("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int codigoDaEmpresa = parameters.codigoDaEmpresa;
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);
                        // Each date string becomes a nullable DateTime through
                        // ObterDataConvertida; unparsable text throws and ends in the error
                        // response.
                        string dataDe = Request.Query["datainicio"] ?? null;
                        string dataAte = Request.Query["datafinal"] ?? null;
                        // filialid and statusid default to 0 and parceirocodigo to null when
                        // absent, and go into the filter unchanged.
                        var filialId = Request.Query["filialid"] ?? 0;
                        var statusId = Request.Query["statusid"] ?? 0;
                        var parceiroId = Request.Query["parceirocodigo"] ?? null;

                        // EmpresaIds holds only the path company, so results from other companies
                        // are never requested.
                        var filtro = new FiltroRenegociacao
                        {
                            DataInicio = ObterDataConvertida(dataDe),
                            DataFinal = ObterDataConvertida(dataAte),
                            FilialId = filialId,
                            StatusId = statusId,
                            EmpresaIds = new List<int>() { codigoDaEmpresa },
                            ParceiroId = parceiroId
                        };

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        var renegociacoes = servicoRenegociacao.ObterRenegociacaoPor(filtro);
                        // No matches is answered with 400 rather than an empty list.
                        if (!renegociacoes.Any())
                            return ApiExtensions.ObterJsonResponse(Context, "Nenhuma renegociação encontrado!", HttpStatusCode.BadRequest);

                        JsonResponse<List<Renegociacao>> response = new JsonResponse<List<Renegociacao>>(renegociacoes, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });

            // Approves an existing renegotiation of the path company; the reason is optional.
            Patch("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/{id}/aprovar", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int id = parameters.id;
                        var codigoDaEmpresa = parameters.codigoDaEmpresa;
                        // An absent motivo becomes an empty string and approval still goes ahead.
                        string motivo = Request.Query["motivo"].Default<string>(string.Empty);
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        var model = servicoRenegociacao.ObterRenegociacaoPor(id, false);
                        if (model == null || model.EmpresaId != empresaLocalSelecionada.Codigo)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma renegociação com código {id} encontrada", HttpStatusCode.BadRequest);

                        // The service takes a list, so the single renegotiation is wrapped in a
                        // one-item list.
                        servicoRenegociacao.AprovarRenegociacao(empresaLocalSelecionada, new List<Renegociacao>() { model }, motivo);
                        // The result is read from the stored record after approval: a non-empty
                        // Observacao containing "Erro" (case-sensitive) is returned as the 400
                        // message text.
                        model = servicoRenegociacao.ObterRenegociacaoPor(id, false);
                        if (!string.IsNullOrEmpty(model.Observacao) && model.Observacao.Contains("Erro"))
                            return ApiExtensions.ObterJsonResponse(Context, model.Observacao, HttpStatusCode.BadRequest);


                        // The success message shows the Codigo of the record read back after
                        // approval.
                        return ApiExtensions.ObterJsonResponse(Context, $"Renegociação [{model.Codigo}] aprovada!", HttpStatusCode.OK);
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });

            // Rejects a renegotiation; unlike approval, a reason is required.
            Patch("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/{id}/reprovar", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        var codigoDaEmpresa = parameters.codigoDaEmpresa;
                        // The reason is checked before any company lookup, so a missing motivo
                        // gets 400 even when the company code is also invalid.
                        string motivo = Request.Query["motivo"] ?? string.Empty;
                        // Read as parameters.Id while the route segment is {id}. The value is
                        // passed to the one-argument ObterRenegociacaoPor overload without an int
                        // conversion.
                        var id = parameters.Id;
                        if (string.IsNullOrEmpty(motivo))
                            return ApiExtensions.ObterJsonResponse(Context, $"Motivo de reprovação não informado!", HttpStatusCode.BadRequest);

                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        Renegociacao model = servicoRenegociacao.ObterRenegociacaoPor(id);
                        if (model == null || model.EmpresaId != empresaLocalSelecionada.Codigo)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma renegociação com código {id} encontrada", HttpStatusCode.BadRequest);

                        // The rejection outcome is checked the same way as approval, by re-reading
                        // Observacao for "Erro".
                        servicoRenegociacao.ReprovarRenegociacao(empresaLocalSelecionada, new List<Renegociacao>() { model }, motivo);

                        model = servicoRenegociacao.ObterRenegociacaoPor(id);
                        if (!string.IsNullOrEmpty(model.Observacao) && model.Observacao.Contains("Erro"))
                            return ApiExtensions.ObterJsonResponse(Context, model.Observacao, HttpStatusCode.BadRequest);

                        // The success text is the same whatever the id.
                        return ApiExtensions.ObterJsonResponse(Context, $"Renegociações reprovadas!", HttpStatusCode.OK);
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });

            // Cancels a renegotiation of the path company and requires a reason.
            Patch("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao/{id}/cancelar", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int codigoDaEmpresa = parameters.codigoDaEmpresa;
                        int id = parameters.id;
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);
                        // Here the reason is checked only after the company is found, so an
                        // unknown company gets its 400 first.
                        string motivo = Request.Query["motivo"] ?? string.Empty;
                        if (string.IsNullOrEmpty(motivo))
                            return ApiExtensions.ObterJsonResponse(Context, $"Motivo do cancelamento não informado!", HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        var model = servicoRenegociacao.ObterRenegociacaoPor(id, false);
                        if (model == null || model.EmpresaId != empresaLocalSelecionada.Codigo)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma renegociação com código {id} encontrada", HttpStatusCode.BadRequest);

                        // Unlike approve and reject, cancellation gets no company argument; the
                        // ownership check above is the only company check.
                        servicoRenegociacao.CancelarRenegociacao(new List<Renegociacao>() { model }, motivo);
                        // Re-read so any "Erro" that cancellation wrote into Observacao reaches
                        // the caller as 400.
                        model = servicoRenegociacao.ObterRenegociacaoPor(id, false);
                        if (!string.IsNullOrEmpty(model.Observacao) && model.Observacao.Contains("Erro"))
                            return ApiExtensions.ObterJsonResponse(Context, model.Observacao, HttpStatusCode.BadRequest);

                        return ApiExtensions.ObterJsonResponse(Context, $"Renegociação cancelada!", HttpStatusCode.OK);
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });

            // Creates a renegotiation from the JSON body: it checks the installments against the
            // open ones, recalculates them, generates proposals, saves, and approves unless told
            // not to.
            Post("/{ambiente}/cobranca/{codigoDaEmpresa}/renegociacao", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        // Approval is the default: aprovar is compared after Trim and ToUpper, so
                        // " s " approves. "N", or any other value, saves without approving.
                        string aprovar = Request.Query["aprovar"].Default<string>("S");
                        bool aprovarRenegociacao = aprovar.Trim().ToUpper().Equals("S");

                        string motivo = Request.Query["motivo"].Default<string>(string.Empty);
                        var codigoDaEmpresa = parameters.codigoDaEmpresa;
                        var empresaLocalRepositorio = this.Resolve<IServicoDeEmpresaLocal>();
                        var todasEmpresas = empresaLocalRepositorio.ObterTodas();
                        var empresaLocalSelecionada = todasEmpresas.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == empresaLogada.CompanyDb && x.Codigo == codigoDaEmpresa);
                        if (empresaLocalSelecionada == null)
                            return ApiExtensions.ObterJsonResponse(Context, $"Nenhuma empresa encontrada com código [{codigoDaEmpresa}]!", HttpStatusCode.BadRequest);

                        var bodyString = ApiExtensions.ObterBodyString(Request);
                        // An empty body deserializes to null and gets 400. Malformed JSON throws
                        // and goes to the catch block.
                        var renegociacao = JsonConvert.DeserializeObject<Renegociacao>(bodyString);
                        if (renegociacao == null)
                            return ApiExtensions.ObterJsonResponse(Context, "Nenhum documento enviado na requisição", HttpStatusCode.BadRequest);

                        var todasFiliais = this.Resolve<ITodasAsFiliais>();
                        var filiaisInfra = todasFiliais.ObterTodas(empresaLocalSelecionada.BancoDeDados);
                        var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
                        // Branch choice follows the same rule as the installments route.
                        var filialLocalSelecionada = detalhesDaEmpresa.MultiplasFiliaisAtivada ? filiaisInfra.FirstOrDefault(c => c.Codigo == empresaLocalSelecionada.CodigoDaFilial) : filiaisInfra.FirstOrDefault();

                        //Atualizando dados da empresa selecionada
                        renegociacao.EmpresaId = empresaLocalSelecionada.Codigo;
                        // EmpresaId and FilialId always come from the server-side selection,
                        // replacing whatever the body sent.
                        renegociacao.FilialId = filialLocalSelecionada.Codigo;

                        // The partner code is required because it is the key used to fetch that
                        // partner's open installments.
                        if (string.IsNullOrEmpty(renegociacao.CodigoParceiro))
                            return ApiExtensions.ObterJsonResponse(
                                Context, 
                                "codigo CodigoParceiro não envido na requisição!",
                                HttpStatusCode.BadRequest);

                        // At least one installment must be sent. A body without the list fails
                        // here with an exception that the catch block handles.
                        if (!renegociacao.ParcelaRenegociadas.Any())
                            return ApiExtensions.ObterJsonResponse(
                                Context, 
                                "A renegociação enviado na requisição esta faltando dados das parcelas",
                                HttpStatusCode.BadRequest);

                        var servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                        // Fetches every open installment of the partner in the chosen branch, with
                        // no date range or paging, as the reference for matching and values.
                        var parcelasEmAbertoParaRenegociacao = servicoRenegociacao.ObterParcelaParaRenegociarPor(
                            empresaLocalSelecionada,
                            new FiltroRenegociacaoParcela
                            {
                                CodigoCliente = renegociacao.CodigoParceiro,
                                FilialId = filialLocalSelecionada.Codigo
                            });
                        var parcelasDaRenegociacaoCopia = new List<RenegociacaoParcela>();
                        // An installment matches only when DocumentoId, TipoDocumento and
                        // ParcelaId are all equal to an open one. This check only decides whether
                        // at least one sent installment is still open.
                        parcelasDaRenegociacaoCopia.AddRange(renegociacao.ParcelaRenegociadas.Where(p => parcelasEmAbertoParaRenegociacao.Exists(c => c.DocumentoId == p.DocumentoId && c.TipoDocumento == p.TipoDocumento && c.ParcelaId == p.ParcelaId)));
                        if (!parcelasDaRenegociacaoCopia.Any())
                            return ApiExtensions.ObterJsonResponse(Context, "Parcelas inexistente ou já baixadas!", HttpStatusCode.BadRequest);

                        // Afterwards ParcelaRenegociadas holds only the matched installments, with
                        // server-side values and the client's positive charge overrides.
                        AtualizarDadosParcelas(renegociacao, parcelasEmAbertoParaRenegociacao, servicoRenegociacao);

                        // The guard above ensures at least one open installment matched, so
                        // FirstOrDefault here is not null.
                        if (string.IsNullOrEmpty(renegociacao.NomeParceiro))
                            renegociacao.NomeParceiro = parcelasEmAbertoParaRenegociacao.FirstOrDefault().NomeParceiro;

                        // Checked again because AtualizarDadosParcelas rebuilt the list from
                        // matched installments only.
                        if (!renegociacao.ParcelaRenegociadas.Any())
                            return ApiExtensions.ObterJsonResponse(
                                Context, 
                                "As parcelas envidas na requisição não foram indentificadas!",
                                HttpStatusCode.BadRequest);

                        // The client's proposals are set aside and the list cleared, so
                        // GerarPropostar starts from an empty list. The client's proposals are
                        // then passed to AtualizarDadosPropostaCasoNecessario alongside the
                        // generated ones.
                        var propostas = new List<RenegociacaoProposta>();
                        propostas.AddRange(renegociacao.Propostas);
                        renegociacao.Propostas.Clear();

                        servicoRenegociacao.GerarPropostar(renegociacao);
                        servicoRenegociacao.AtualizarDadosPropostaCasoNecessario(propostas, renegociacao);
                        // Saved before approval; the Codigo read back below comes from this saved
                        // renegotiation.
                        servicoRenegociacao.Salvar(renegociacao);

                        //Aprovando Renegociação
                        if (aprovarRenegociacao)
                            servicoRenegociacao.AprovarRenegociacao(empresaLocalSelecionada, new List<Renegociacao> { renegociacao }, motivo);

                        // The stored record is re-read so any "Erro" written during saving or
                        // approval is seen.
                        var renegociacaoSalva = servicoRenegociacao.ObterRenegociacaoPor(renegociacao.Codigo, false);
                        if (!string.IsNullOrEmpty(renegociacaoSalva.Observacao) && renegociacaoSalva.Observacao.Contains("Erro"))
                        {
                            // On failure the saved renegotiation is removed, so a failed create
                            // does not leave a stored record behind, and the error text is
                            // returned as 400.
                            servicoRenegociacao.RemoverPor(renegociacaoSalva);
                            return ApiExtensions.ObterJsonResponse(Context, renegociacaoSalva.Observacao, HttpStatusCode.BadRequest);
                        }

                        // The success body wraps the re-read record, not the in-memory object,
                        // together with a message.
                        JsonResponse<RespostaRenegociacao> response = new JsonResponse<RespostaRenegociacao>(
                            new RespostaRenegociacao
                            {
                                Renegociacao = renegociacaoSalva,
                                Mensagem = "Renegociação salva com sucesso!"
                            },
                            new DefaultJsonSerializer(Context.Environment), 
                            Context.Environment);

                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return ApiExtensions.ObterResponseDeErro(Context, ex, Request.Url);
                    }
                }
            });
        }

        /// <summary>
        /// Null, empty or whitespace-only input gives null. Other text is trimmed and parsed by
        /// Convert.ToDateTime with the current culture, and unparsable text throws FormatException
        /// to the calling route's catch.
        /// </summary>
        private DateTime? ObterDataConvertida(string dataString)
        {
            DateTime? data = null;
            if (!string.IsNullOrEmpty(dataString?.Trim()))
                data = Convert.ToDateTime(dataString.Trim());

            return data;
        }

        /// <summary>
        /// Replaces the posted installments with the matching open ones, refreshed from server
        /// data. It then recalculates charges, reapplies any positive charge values or percentages
        /// the client sent, and recalculates the renegotiation totals.
        /// </summary>
        private void AtualizarDadosParcelas(
            Renegociacao renegociacao,
            List<RenegociacaoParcela> parcelaAbertoCalcularValoresEncagos,
            IServicoRenegociacao servicoRenegociacao)
        {
            // Collects only the posted installments that were found among the open ones; this list
            // becomes the new ParcelaRenegociadas.
            var parcelasNaoEncontradasPeloId = new List<RenegociacaoParcela>();
            // Kept to look up the client-sent discount, interest, fine and fee values after the
            // installment list is rebuilt and recalculated.
            var parcelasParaRenegociar = renegociacao.ParcelaRenegociadas.Copy();

            foreach (var parcela in renegociacao.ParcelaRenegociadas)
            {
                // Same three-field key as the guard in the create route.
                var parcelaAberto = parcelaAbertoCalcularValoresEncagos.FirstOrDefault(p =>
                    parcela.DocumentoId == p.DocumentoId &&
                    parcela.TipoDocumento == p.TipoDocumento &&
                    parcela.ParcelaId == p.ParcelaId);

                // An installment with no open match is dropped and does not reach the rebuilt
                // list.
                if (parcelaAberto == null)
                    continue;
                
                // Amounts, partner, contract, company, branch, payment data and dates all come
                // from the open installment, so client-sent values for these fields never take
                // effect.
                parcela.ValorParcela = parcelaAberto.ValorParcela;
                parcela.ValorTotalParcela = parcelaAberto.ValorTotalParcela;
                parcela.ValorImpostoRetido = parcelaAberto.ValorImpostoRetido;
                parcela.CodigoParceiro = parcelaAberto.CodigoParceiro;
                parcela.ContratoId = parcelaAberto.ContratoId;
                parcela.EmpresaId = parcelaAberto.EmpresaId;
                parcela.NomeParceiro = parcelaAberto.NomeParceiro;
                parcela.NossoNumero = parcelaAberto.NossoNumero;
                parcela.MoedaCodigo = parcelaAberto.MoedaCodigo;
                parcela.LinhaDigitavel = parcelaAberto.LinhaDigitavel;
                parcela.QuantidadeDiasAtraso = parcelaAberto.QuantidadeDiasAtraso;
                parcela.SerialDaNf = parcelaAberto.SerialDaNf;
                parcela.CodigoVendedor = parcelaAberto.CodigoVendedor;
                parcela.FormaDePagamento = parcelaAberto.FormaDePagamento;
                parcela.FilialId = parcelaAberto.FilialId;
                parcela.DataDocumento = parcelaAberto.DataDocumento;
                parcela.DataVencimento = parcelaAberto.DataVencimento;

                parcelasNaoEncontradasPeloId.Add(parcela);
            }

            //Estou atualizando as parcelas da renegociação com o retorno acima, com isso estou perdendo os valores que o cliente colocou 
            //então estou atualizando os percentuais e valores aqui de acordo com o que foi informado na api
            renegociacao.ParcelaRenegociadas.Clear();
            renegociacao.ParcelaRenegociadas.AddRange(parcelasNaoEncontradasPeloId);
            // Charges are computed for the rebuilt list first; the loop below then applies only
            // the client overrides that differ.
            servicoRenegociacao.CalcularValoresEncargos(renegociacao);
            // Installments with no entry in the client snapshot keep the computed charges
            // unchanged.
            foreach (var parcelaCalcular in renegociacao.ParcelaRenegociadas)
            {
                var parcelaEnviadaNaRequisicao = parcelasParaRenegociar.FirstOrDefault(c =>
                                                                               c.DocumentoId == parcelaCalcular.DocumentoId &&
                                                                               c.TipoDocumento == parcelaCalcular.TipoDocumento &&
                                                                               c.ParcelaId == parcelaCalcular.ParcelaId);
                if (parcelaEnviadaNaRequisicao == null)
                    continue;

                // A client value overrides only when it is greater than zero and differs from the
                // computed one. For example, with ValorDesconto 50 sent and 40 computed, the
                // discount becomes 50 and the installment is recalculated; 0 or 40 sent leaves it
                // as computed.
                if (parcelaEnviadaNaRequisicao.ValorDesconto > 0 && parcelaEnviadaNaRequisicao.ValorDesconto != parcelaCalcular.ValorDesconto)
                {
                    parcelaCalcular.ValorDesconto = parcelaEnviadaNaRequisicao.ValorDesconto;
                    // Changes to absolute values recalculate with false; changes to percentages
                    // further down recalculate with true.
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, false);
                }

                // Interest value override, same rule: positive and different from the computed
                // value.
                if (parcelaEnviadaNaRequisicao.ValorJuros > 0 && parcelaEnviadaNaRequisicao.ValorJuros != parcelaCalcular.ValorJuros)
                {
                    parcelaCalcular.ValorJuros = parcelaEnviadaNaRequisicao.ValorJuros;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, false);
                }

                // Fine value override, same rule.
                if (parcelaEnviadaNaRequisicao.ValorMulta > 0 && parcelaEnviadaNaRequisicao.ValorMulta != parcelaCalcular.ValorMulta)
                {
                    parcelaCalcular.ValorMulta = parcelaEnviadaNaRequisicao.ValorMulta;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, false);
                }

                // Fee value override, same rule.
                if (parcelaEnviadaNaRequisicao.ValorTaxa > 0 && parcelaEnviadaNaRequisicao.ValorTaxa != parcelaCalcular.ValorTaxa)
                {
                    parcelaCalcular.ValorTaxa = parcelaEnviadaNaRequisicao.ValorTaxa;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, false);
                }

                // Percentage overrides come after all value overrides, so when both are sent for
                // the same charge, the percentage is applied and recalculated last.
                if (parcelaEnviadaNaRequisicao.PercentualDesconto > 0 &&
                    parcelaEnviadaNaRequisicao.PercentualDesconto != parcelaCalcular.PercentualDesconto)
                {
                    parcelaCalcular.PercentualDesconto = parcelaEnviadaNaRequisicao.PercentualDesconto;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, true);
                }

                // Interest percentage override, recalculated with true.
                if (parcelaEnviadaNaRequisicao.PercentualJuros > 0 && parcelaEnviadaNaRequisicao.PercentualJuros != parcelaCalcular.PercentualJuros)
                {
                    parcelaCalcular.PercentualJuros = parcelaEnviadaNaRequisicao.PercentualJuros;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, true);
                }

                // Fine percentage override, same rule.
                if (parcelaEnviadaNaRequisicao.PercentualMulta > 0 && parcelaEnviadaNaRequisicao.PercentualMulta != parcelaCalcular.PercentualMulta)
                {
                    parcelaCalcular.PercentualMulta = parcelaEnviadaNaRequisicao.PercentualMulta;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, true);
                }

                // Fee percentage override, same rule.
                if (parcelaEnviadaNaRequisicao.PercentualTaxa > 0 && parcelaEnviadaNaRequisicao.PercentualTaxa != parcelaCalcular.PercentualTaxa)
                {
                    parcelaCalcular.PercentualTaxa = parcelaEnviadaNaRequisicao.PercentualTaxa;
                    servicoRenegociacao.CalcularValoresParcela(parcelaCalcular, true);
                }
            }
            // Runs once, after every installment's overrides, so the renegotiation totals reflect
            // the final per-installment values.
            servicoRenegociacao.CalcularValoresRenegociados(renegociacao);
        }
    }
}
