/*
 * Exposes a read-only HTTP API under "api/v2" that returns business partners, their contacts and
 * their purchase invoices as JSON. Every route is registered in the constructor, which also sets
 * up API-key authentication, CORS and a logger that writes into a LiteDB-backed event log. Each
 * handler follows the same path: log the call, build a filter from route and query values, resolve
 * a domain service, query it and shape the result into a JSON response. All handlers lock on one
 * static object, so these routes never run concurrently with each other across module instances.
 * Any exception becomes a 500 response carrying the exception message.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.Models;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Authentication.Stateless;
using Nancy.Json.Simple;
using Nancy.Responses;
using Nancy.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using static System.Net.Mime.MediaTypeNames;
namespace MeldeVel.Service.Servicos.Api.v2
{
    /// <summary>
    /// Nancy module whose routes are all declared inside the constructor as lambdas; the lambdas
    /// capture the logger built there and share the static lock object below.
    /// </summary>
    public class ApiParceiroV2 : NancyModule
    {
        /// <summary>
        /// Query-string value for "yes" in the "emaberto" flag of the invoice list route, compared
        /// after trimming and upper-casing, so "s" and " S " both match.
        /// </summary>
        private const string SimOuNaoTipoSim = "S";
        /// <summary>
        /// Default for "emaberto" when the parameter is absent, which makes the invoice list
        /// include closed documents as well as open ones.
        /// </summary>
        private const string SimOuNaoTipoNao = "N";
        /// <summary>
        /// Value of the "ordem" query parameter that selects descending order; it is compared after
        /// upper-casing, so "d" also matches.
        /// </summary>
        private const string TipoOrdenacaoDecrescente = "D";
        /// <summary>
        /// Shared by every handler as a lock target; because it is static, one request at a time
        /// runs any of these routes, whatever module instance serves it.
        /// </summary>
        static object StaticObject = new object();
        /// <summary>
        /// Passing "api/v2" to the base constructor prefixes every route below, so
        /// "/{ambiente}/parceiros" is served at "api/v2/{ambiente}/parceiros".
        /// </summary>
        public ApiParceiroV2() : base("api/v2")
        {
            // Requests that reach the module without an authenticated user are rejected before any
            // route handler runs.
            this.RequiresAuthentication();
            this.EnableCors();
            // The raw Authorization header value is handed to UserDatabase.GetUserFromApiKey as
            // the API key; whatever user it returns becomes the request's user for the
            // authentication check above.
            var tokenConfiguration = new StatelessAuthenticationConfiguration(ctx => UserDatabase.GetUserFromApiKey(ctx.Request.Headers.Authorization));
            StatelessAuthentication.Enable(this, tokenConfiguration);

            // The event-log repository comes from the application's kernel singleton rather than
            // from the module's own container, so the logs share that one repository.
            var todoOsEventoLogRepositorio = (
                MeldeVel.Service.Configuration.AppExtentions
                .Resolve<RepositorioLiteDb<EventoLog>>(SrvMeldeVelKernel.Instance));

            // A logger factory is built on each module construction with the LiteDB provider,
            // keeping Debug and higher messages; the handlers below only write Information
            // entries.
            var loggers = LoggerFactory
                .Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));

            ILogger<ApiParceiroV2> log = loggers.CreateLogger<ApiParceiroV2>();


            // Lists partners, optionally filtered by the query values parceirocodigo, cpfcnpj,
            // telefone, email and celular, with skipe and take for paging.
            Get("/{ambiente}/parceiros", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        // Query values are dynamic; the ?? 0 only covers a null query object, and
                        // the value is converted to int on assignment.
                        int skipe = (Request.Query?.skipe ?? 0);
                        int take = (Request.Query?.take ?? 0);
                        string parceirocodigo = (Request.Query?.parceirocodigo);
                        string cpfcnpj = (Request.Query?.cpfcnpj);
                        string telefone = (Request.Query?.telefone);
                        string email = (Request.Query?.email);
                        string celular = (Request.Query?.celular);
                        // Paging goes straight into the filter; for example skipe=20&take=10 sets
                        // PularLinhas to 20 and LimitarLinha to 10, and absent values leave both
                        // at whatever zero yields from the query.
                        FiltroParceiro filter = new FiltroParceiro()
                        {
                            PularLinhas = skipe,
                            LimitarLinha = take
                        };
                        // Each optional filter is set only when its value is non-blank after
                        // trimming, so "telefone=%20%20" leaves Telefone unset and the service
                        // does not filter on it.
                        if (!string.IsNullOrEmpty(telefone?.Trim()))
                        {
                            // Only the phone value is stored trimmed; email, code, mobile and
                            // CPF/CNPJ below use the trim only for the blank test and are stored
                            // as received.
                            filter.Telefone = telefone.Trim();
                        }
                        if (!string.IsNullOrEmpty(email?.Trim()))
                        {
                            filter.Email = email;
                        }
                        if (!string.IsNullOrEmpty(parceirocodigo?.Trim()))
                        {
                            filter.Codigo = parceirocodigo;
                        }
                        if (!string.IsNullOrEmpty(celular?.Trim()))
                        {
                            filter.Celular = celular;
                        }
                        if (!string.IsNullOrEmpty(cpfcnpj?.Trim()))
                        {
                            filter.CnpjCpf = cpfcnpj;
                        }
                       
                        // The partner service is resolved per request from the module's container
                        // and queried once with the assembled filter.
                        IServicoDeParceiro servicos = this.Resolve<IServicoDeParceiro>();
                        List<Parceiro> parceiros = servicos.ObterPor(filter);
                        // The partner list is serialized as-is with Nancy's default JSON
                        // serializer built from the current environment, so the response body is a
                        // bare JSON array.
                        var jsonResponse = new JsonResponse<List<Parceiro>>(parceiros, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;

                    }
                    catch (Exception ex)
                    {

                       // Any failure while reading parameters, querying or serializing ends here
                       // and is returned as status 500 with only the exception message.
                       return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
            });

            // Looks up partners by the code in the route; the result is still a JSON array, built
            // from whatever list the service returns for that code.
            Get("/{ambiente}/parceiros/{parceirocodigo}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        
                        // A route segment cannot be empty, so the code normally reaches the
                        // filter; the blank check only guards whitespace-only codes.
                        string parceirocodigo = parameters.parceirocodigo;
                        FiltroParceiro filter = new FiltroParceiro();
                        if (!string.IsNullOrEmpty(parceirocodigo?.Trim()))
                        {
                            filter.Codigo = parceirocodigo;
                        }

                        IServicoDeParceiro servicos = this.Resolve<IServicoDeParceiro>();
                        List<Parceiro> parceiros = servicos.ObterPor(filter);
                        // The list is serialized the same way as in the partner search route, so
                        // both routes return the same element shape.
                        var jsonResponse = new JsonResponse<List<Parceiro>>(parceiros, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;

                    }
                    catch (Exception ex)
                    {

                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
            });


            // Returns the contacts of one partner, enriched with partner fields from a second
            // lookup.
            Get("/{ambiente}/parceiros/{parceiroCodigo}/contatos", parameters =>
            {
                lock (StaticObject)
                {

                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        string parceiroCodigo = parameters.parceiroCodigo;


                        // Only the partner code is set on the contact filter; no paging or other
                        // criteria apply in this route.
                        FIltroParceiroContato filter = new FIltroParceiroContato();
                        if (!string.IsNullOrEmpty(parceiroCodigo?.Trim()))
                        {
                            filter.ParceiroCodigo = parceiroCodigo;
                        }

                        IServicoDeParceiro servicos = this.Resolve<IServicoDeParceiro>();
                        // Contacts are fetched first; their partner codes are then collected,
                        // possibly with repeats when a partner has several contacts, and used for
                        // one batch lookup of partners.
                        List<ParceiroContato> contatos = servicos.ObterContatosPor(filter);
                        var codigos = contatos.Select(x => x.ParceiroCodigo).ToList();
                        var parceiroEncontrados = servicos.ObterPorCodigos(codigos);
                        // The response envelope is an object with a single "value" array, one
                        // element per contact, in the order the service returned the contacts.
                        JsonObject retorno = new JsonObject();
                        JsonArray retornoArray = new JsonArray();
                        foreach (var contato in contatos)
                        {
                            // The matched partner may be null when ObterPorCodigos does not
                            // return it. Its fields are then sent as empty strings.
                            var parceiro = parceiroEncontrados.Where(x => x.Codigo == contato.ParceiroCodigo).FirstOrDefault();
                            // Each element pairs a "BusinessPartners" object with a
                            // "BusinessPartners/ContactEmployees" object; null text fields become
                            // empty strings, while the contact Code is written as returned.
                            JsonObject retornoItem = new JsonObject
                        {
                            {
                                "BusinessPartners", new JsonObject
                                {
                                    { "CardCode", contato.ParceiroCodigo??""},
                                    { "CardName", contato.ParceiroNome??""},
                                    { "CardFName", parceiro?.NomeFantasia??""},
                                    { "Alias", parceiro?.Apelido??""},
                                    { "CpfCnpj", parceiro?.CpfCnpj??""}
                                }
                            } ,
                            { "BusinessPartners/ContactEmployees", new JsonObject
                            {
                                    { "Code", contato.Codigo},
                                    { "Name", contato.NomeDoContato??""},
                                    { "MobilePhone", contato.Celular??""},
                                    { "E_Mail", contato.Email??""},
                                    { "CardCode", contato.ParceiroCodigo??""},
                                    { "Phone1", contato.Telefone1??""},
                                    { "Phone2", contato.Telefone2??""}
                            }}
                            };
                            retornoArray.Add(retornoItem);
                        }
                        // The array is attached only after every contact has been processed, so a
                        // contact list of zero gives {"value": []}.
                        retorno.Add("value", retornoArray);
                        var jsonResponse = new JsonResponse<JsonObject>(retorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;


                    }
                    catch (Exception ex)
                    {

                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
            });


            // Lists purchase invoices of one partner, with paging, an open-only switch and
            // optional ordering.
            Get("/{ambiente}/parceiros/{parceiroCodigo}/notas", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        string parceiroCodigo = parameters.parceiroCodigo;
                        int skipe = (Request.Query?.skipe ?? 0);
                        int take = (Request.Query?.take ?? 0);

                        // This parameter is read by indexer rather than as a dynamic member; a
                        // missing parameter gives null and falls back to "N" after the trim.
                        string emaberto = Request.Query["emaberto"];
                        emaberto = emaberto?.Trim() ?? SimOuNaoTipoNao;

                        // Ordering is chosen from "ordem": absent or blank keeps NaoOrdenar, "D"
                        // or "d" gives Decrescente, and any other value, such as "asc", gives
                        // Crescente.
                        string ordemSolicitada = Request.Query["ordem"];
                        ordemSolicitada = ordemSolicitada?.Trim() ?? "";
                        TipoOrdenacaoEnum tipoOrdenacao = TipoOrdenacaoEnum.NaoOrdenar;
                        if (!string.IsNullOrEmpty(ordemSolicitada))
                        {
                            tipoOrdenacao = ordemSolicitada.ToUpper().Equals(TipoOrdenacaoDecrescente) ? TipoOrdenacaoEnum.Decrescente : TipoOrdenacaoEnum.Crescente;
                        }


                        // Only "S" in any case turns on open-only; "N", "yes" or any other value
                        // leaves both open and closed invoices in the result.
                        bool somenteEmAberto = emaberto.ToUpper().Equals(SimOuNaoTipoSim);
                        IServicoDocumentoSap servicirDocs = this.Resolve<IServicoDocumentoSap>();
                        // The filter always excludes cancelled documents, asks for item lines and
                        // limits the document types to the two purchase invoice kinds.
                        FiltroDocumentoSap filter = new FiltroDocumentoSap
                        {
                            Cancelado = false,
                            PularLinhas = skipe,
                            LimitarLinha = take,
                            TipoOrdenacao = tipoOrdenacao,
                            ParceiroCodigo = parceiroCodigo,
                            ComItems = true,
                            Tipos = new List<int> { (int)ObjetoDeDocumentoEnum.oPurchaseInvoices, (int)ObjetoDeDocumentoEnum.oPurchaseInvoicesReserve }
                        };
                        // Open status is always included; closed status is added unless open-only
                        // was asked for, so emaberto=S yields one status and no emaberto yields
                        // two.
                        filter.Status.Add(TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Aberto));
                        if (!somenteEmAberto)
                        {
                            filter.Status.Add(TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Fechado));
                        }
                       
                        List<DocumentoDoSap> docs = servicirDocs.ObterPor(filter);
                        JsonObject retorno = new JsonObject();
                        JsonArray retornoArray = new JsonArray();
                        // Each document becomes one JSON object; DocTime is always sent as an
                        // empty string, and DocumentStatus and EDocStatus are both taken from
                        // doc.Status.
                        docs.ForEach(doc =>
                        {
                            JsonObject docJson = new JsonObject
                            {
                                { "DocEntry", doc.DocumentoId},
                                { "ObjType", doc.DocumentoTipo},
                                { "DocNum", doc.NumeroDocumento},
                                { "DocDate", doc.DataDoLancamento },
                                { "CardCode", doc.ParceiroCodigo},
                                { "CardName", doc.ParceiroNome},
                                { "DocTotal", doc.ValorTotal},
                                { "SeriesStr", doc.Serie},
                                { "Serial", doc.NumeroSerial },
                                { "DocumentStatus ", doc.Status },
                                { "EDocStatus ", doc.Status },
                                { "Address", doc.Endereco },
                                { "DocCurrency ", doc.MoedaCodigo },
                                { "DocTime ", "" },
                              
                            };
                            JsonArray documentoLinesJson = new JsonArray();
                            // Item lines are nested under "DocumentLines" in each document,
                            // keeping the order of doc.Linhas; a document with no lines gets an
                            // empty array.
                            doc.Linhas.ForEach(linha =>
                            {
                                JsonObject docLinha = new JsonObject
                                {
                                   { "ItemCode", linha.ItemCodigo},
                                   { "ItemDescription ", linha.ItemNome},
                                   { "Currency", linha.SiglaMoeda},
                                   { "Quantity", linha.Quantidade },
                                   { "Price", linha.ValorUnitario },
                                   { "LineTotal", linha.ValorTotal },
                                };
                                documentoLinesJson.Add(docLinha);
                            });
                            docJson.Add("DocumentLines", documentoLinesJson);
                            retornoArray.Add(docJson);

                        });
                        // As in the contact routes, the documents are wrapped in an object with a
                        // single "value" array.
                        retorno.Add("value", retornoArray);
                        var jsonResponse = new JsonResponse<JsonObject>(retorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;
                    }
                    catch (Exception ex)
                    {

                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
            });
            // Returns one purchase invoice of a partner, matched by the numeric route value
            // together with the partner code.
            Get("/{ambiente}/parceiros/{parceiroCodigo}/notas/{numeroDocumento}", parameters =>
            {
                lock (StaticObject)
                {

                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        string parceiroCodigo = parameters.parceiroCodigo;
                        // The route value is converted to int here; a non-numeric segment fails
                        // the conversion and is answered by the catch below with a 500.
                        int numeroDocumento = parameters.numeroDocumento;
                        IServicoDocumentoSap servicirDocs = this.Resolve<IServicoDocumentoSap>();
                        // The number goes into DocumentosIds, so the match is against the document
                        // ids the service filters on; no paging or ordering is applied.
                        FiltroDocumentoSap filter = new FiltroDocumentoSap
                        {
                            Cancelado = false,
                            ParceiroCodigo = parceiroCodigo,
                            DocumentosIds = new List<int> { numeroDocumento },
                            ComItems = true,
                            Tipos = new List<int> { (int)ObjetoDeDocumentoEnum.oPurchaseInvoices, (int)ObjetoDeDocumentoEnum.oPurchaseInvoicesReserve }
                        };
                        // Both open and closed statuses are always included here, so the invoice
                        // is found whether or not it is still open, as long as it is not
                        // cancelled.
                        filter.Status.Add(TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Aberto));
                        filter.Status.Add(TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Fechado));

                        List<DocumentoDoSap> docs = servicirDocs.ObterPor(filter);
                        JsonObject retorno = new JsonObject();
                        JsonArray retornoArray = new JsonArray();
                        // The JSON shape matches the invoice list route exactly, so clients can
                        // parse both with the same model; a match of zero gives an empty "value"
                        // array.
                        docs.ForEach(doc =>
                        {
                            JsonObject docJson = new JsonObject
                            {
                                { "DocEntry", doc.DocumentoId},
                                { "ObjType", doc.DocumentoTipo},
                                { "DocNum", doc.NumeroDocumento},
                                { "DocDate", doc.DataDoLancamento },
                                { "CardCode", doc.ParceiroCodigo},
                                { "CardName", doc.ParceiroNome},
                                { "DocTotal", doc.ValorTotal},
                                { "SeriesStr", doc.Serie},
                                { "Serial", doc.NumeroSerial },
                                { "DocumentStatus ", doc.Status },
                                { "EDocStatus ", doc.Status },
                                { "Address", doc.Endereco },
                                { "DocCurrency ", doc.MoedaCodigo },
                                { "DocTime ", "" },

                            };
                            JsonArray documentoLinesJson = new JsonArray();
                            doc.Linhas.ForEach(linha =>
                            {
                                JsonObject docLinha = new JsonObject
                                {
                                   { "ItemCode", linha.ItemCodigo},
                                   { "ItemDescription ", linha.ItemNome},
                                   { "Currency", linha.SiglaMoeda},
                                   { "Quantity", linha.Quantidade },
                                   { "Price", linha.ValorUnitario },
                                   { "LineTotal", linha.ValorTotal },
                                };
                                documentoLinesJson.Add(docLinha);
                            });
                            docJson.Add("DocumentLines", documentoLinesJson);
                            retornoArray.Add(docJson);
                        });
                        retorno.Add("value", retornoArray);
                        var jsonResponse = new JsonResponse<JsonObject>(retorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;
                    }
                    catch (Exception ex)
                    {

                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }

                }

            });
            // Searches contacts across all partners using the optional query values email,
            // telefone, parceirocodigo and celular.
            Get("/{ambiente}/contatos", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        string email = (Request.Query?.email);
                        string telefone = (Request.Query?.telefone);
                        string parceirocodigo = (Request.Query?.parceirocodigo);
                        string celular = (Request.Query?.celular);
                        FIltroParceiroContato filter = new FIltroParceiroContato();
                        // The same blank-check rule as the partner search: only non-blank values
                        // are set, and only the phone is stored trimmed.
                        if (!string.IsNullOrEmpty(telefone?.Trim()))
                        {
                            filter.Telefone = telefone.Trim();
                        }
                        if (!string.IsNullOrEmpty(email?.Trim()))
                        {
                            filter.Email = email;
                        }
                        if (!string.IsNullOrEmpty(parceirocodigo?.Trim()))
                        {
                            filter.ParceiroCodigo = parceirocodigo;
                        }
                        if (!string.IsNullOrEmpty(celular?.Trim()))
                        {
                            filter.Celular = celular;
                        }
                        IServicoDeParceiro servicos = this.Resolve<IServicoDeParceiro>();
                        // The same two-step lookup as the nested contacts route: contacts first,
                        // then one batch fetch of partners by the collected codes.
                        List<ParceiroContato> contatos = servicos.ObterContatosPor(filter);
                        var codigos = contatos.Select(x => x.ParceiroCodigo).ToList();
                        var parceiroEncontrados = servicos.ObterPorCodigos(codigos);
                        JsonObject retorno = new JsonObject();
                        JsonArray retornoArray = new JsonArray();
                        foreach (var contato in contatos)
                        {
                            // The same partner lookup as the nested contacts route: a contact
                            // whose partner code is not found gets empty partner fields.
                            var parceiro = parceiroEncontrados.Where(x => x.Codigo == contato.ParceiroCodigo).FirstOrDefault();
                            // The element shape is identical to the nested contacts route, so both
                            // contact routes return interchangeable items.
                            JsonObject retornoItem = new JsonObject
                            {
                                {
                                    "BusinessPartners", new JsonObject
                                    {
                                        { "CardCode", contato.ParceiroCodigo??""},
                                        { "CardName", contato.ParceiroNome??""},
                                        { "CardFName", parceiro?.NomeFantasia??""},
                                        { "Alias", parceiro?.Apelido??""},
                                        { "CpfCnpj", parceiro?.CpfCnpj??""}
                                    }
                                } ,
                                { "BusinessPartners/ContactEmployees", new JsonObject
                                {
                                        { "Code", contato.Codigo},
                                        { "Name", contato.NomeDoContato??""},
                                        { "MobilePhone", contato.Celular??""},
                                        { "E_Mail", contato.Email??""},
                                        { "CardCode", contato.ParceiroCodigo??""},
                                        { "Phone1", contato.Telefone1??""},
                                        { "Phone2", contato.Telefone2??""}
                                }}
                            };
                            retornoArray.Add(retornoItem);
                        }
                        retorno.Add("value", retornoArray);
                        var jsonResponse = new JsonResponse<JsonObject>(retorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
               }
            });

            // Returns one contact by its numeric id, wrapped in the same "value" array envelope
            // with a single element.
            Get("/{ambiente}/contatos/{id}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        // A missing id becomes 0; zero and negative ids are answered with status
                        // 400 and a message naming the id, for example "Id do contato [0]
                        // inválido!".
                        int id = parameters.id ?? 0;
                        if (id <= 0)
                        {
                            return Context.ObterJsonResponse($"Id do contato [{id}] inválido!", HttpStatusCode.BadRequest);
                        }

                        IServicoDeParceiro servicos = this.Resolve<IServicoDeParceiro>();
                        // No partner lookup is made here, so the "BusinessPartners" object carries
                        // only CardCode and CardName, without CardFName, Alias or CpfCnpj.
                        var contato = servicos.ObterContatoPor(id);
                        JsonObject retorno = new JsonObject();
                        JsonArray retornoItens = new JsonArray();
                        JsonObject retornoItemUnico = new JsonObject
                        {
                           {
                                "BusinessPartners", new JsonObject
                                {
                                    { "CardCode", contato.ParceiroCodigo??""},
                                    { "CardName", contato.ParceiroNome??""},
                                }
                           } ,
                           { "BusinessPartners/ContactEmployees", new JsonObject
                           {
                                    { "Code", contato.Codigo},
                                    { "Name", contato.NomeDoContato??""},
                                    { "MobilePhone", contato.Celular??""},
                                    { "E_Mail", contato.Email??""},
                                    { "CardCode", contato.ParceiroCodigo??""},
                                    { "Phone1", contato.Telefone1??""},
                                    { "Phone2", contato.Telefone2??""}
                           }}
                           };
                        // The single contact is still placed in an array so clients can read this
                        // route like the contact search routes.
                        retornoItens.Add(retornoItemUnico);
                        retorno.Add("value", retornoItens);

                        var jsonResponse = new JsonResponse<JsonObject>(retorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        jsonResponse.StatusCode = HttpStatusCode.OK;
                        return jsonResponse;
                    }
                    catch (Exception ex)
                    {
                        // Failures from the service or from building the response return status
                        // 500 with the exception message, while the invalid id case above returns
                        // 400.
                        return Context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);
                    }
                }
            });

        }

    }
}
