/*
 * Serves HTTP requests for bank collection slips (boletos). Post reads a JSON list of invoice and
 * installment references, checks and narrows them, generates grouped slips, saves them, and
 * returns either their JSON view or a file response. Get returns one saved slip as JSON, and
 * Delete looks up one slip and returns the file response built for it. All three handlers run
 * inside one static lock, resolve their services from the module container on each call, and turn
 * any exception into an error response that carries the request URL.
 */
using System.Collections.Generic;
using System.Linq;
using InventApp.Client;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Conversores.Dtos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using Newtonsoft.Json;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public class ApiCobrancaV2 : NancyModule
    {
        /// <summary>
        /// Logger that records the HTTP method and URL when each handler is entered.
        /// </summary>
        private readonly ILogger<ApiCobrancaV2> _log;
        /// <summary>
        /// The field is static, so every instance of this module shares one lock and all Post, Get
        /// and Delete calls in the process run one at a time.
        /// </summary>
        private static readonly object StaticObject = new object();

        /// <summary>
        /// Runs the whole slip generation pipeline: body, requests, document filter, printable
        /// documents, installments, grouped slips, save, then output. Every validation failure
        /// returns 400 before anything is saved.
        /// </summary>
        private Response Post(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                    // Dynamic route value, cast to int only when the company is looked up, so a
                    // value that does not convert throws there and ends in the catch block.
                    var codigoDaEmpresa = parameters.codigoDaEmpresa;
                    var requestJson = ApiExtensions.ObterBodyString(this.Request);
                    var boletoRequests = JsonConvert.DeserializeObject<List<GerarBoletoRequest>>(requestJson);
                    // An empty JSON array is rejected here. A body of JSON null deserializes to
                    // null, so Any throws and the catch block answers instead.
                    if (!boletoRequests.Any())
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, "Nenhum documento enviado na requisição", HttpStatusCode.BadRequest);
                    }
                    // Only "S", in any case, selects the file output. A missing query value falls
                    // back to "N", so the JSON view is the default; for example ?impresso=s gives
                    // true.
                    var impresso = ((string)(Request.Query["impresso"]?.ToString() ?? "N")).ToUpper() == "S";
                    var servicoDeEmpresa = this.Resolve<IServicoDeEmpresaLocal>();
                    var empresa = servicoDeEmpresa.ObterPor((int)codigoDaEmpresa);
                    if (empresa == null)
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context,
                            $"Nenhum empresa encontrada com ocódigo [{codigoDaEmpresa}] enviado na requisição",
                            HttpStatusCode.BadRequest
                        );
                    }
                    // Only these two object types can produce slips; every other type stops the
                    // request.
                    var tipoDocumentoNota = new List<int>
                    {
                        (int)TipoDeDocumentoDeBoletoEnum.NotaFiscal,
                        (int)TipoDeDocumentoDeBoletoEnum.DocumentoAuxiliar_Nfe
                    };
                    // Gathers the distinct TipoDeDocumento values of the requests whose
                    // TipoDeObjeto is outside the accepted list, so the error message can name
                    // them.
                    var tiposNotas = boletoRequests
                        .Where(x => !tipoDocumentoNota.Contains(x.TipoDeObjeto))
                        .GroupBy(x => new { x.TipoDeDocumento })
                        .Select(s => s.Key.TipoDeDocumento)
                        .ToList();
                    if (tiposNotas.Any())
                    {
                        var strTipos = string.Join(",", tiposNotas.Select(x => x));
                        return ApiExtensions.ObterJsonResponse(this.Context,
                            $"Geração de boleto não implementada para os tipos de documentoo [{strTipos}] enviado na requisição",
                            HttpStatusCode.BadRequest
                        );
                    }
                    // Distinct object types among the accepted requests, passed to the filter as
                    // its type list.
                    var tiposId = boletoRequests
                        .Where(x => tipoDocumentoNota.Contains(x.TipoDeObjeto))
                        .GroupBy(x => new { x.TipoDeObjeto })
                        .Select(s => s.Key.TipoDeObjeto)
                        .ToList();
                    // Distinct note numbers among the accepted requests, passed to the filter as
                    // its id list.
                    var docsId = boletoRequests
                        .Where(x => tipoDocumentoNota.Contains(x.TipoDeObjeto))
                        .GroupBy(x => new { x.NumeroDaNota })
                        .Select(s => s.Key.NumeroDaNota)
                        .ToList();
                    // The filter matches the id list and the type list separately, and
                    // ExibirParcelas also brings in installments, so the result can hold more rows
                    // than were asked for.
                    var filtro = new FiltroDocumentoImpressao
                    {
                        DocumentoIds = docsId,
                        Tipos = tiposId,
                        EmpresaLocal = empresa,
                        ExibirParcelas = true,
                    };

                    var servicoView = this.Resolve<IServicoDeDocumentoImpressao>();
                    var documentos = servicoView.ObterPor(empresa, filtro);
                    // Keeps only documents whose type, note number and installment all match the
                    // same request. For example, a request for note 10 installment 2 drops
                    // installment 1 of note 10 even if the filter returned it.
                    var documentosGet = documentos.Where(x => boletoRequests
                        .Exists(d => d.TipoDeObjeto == x.DocumentoTipo && d.NumeroDaNota == x.DocumentoId && d.NumeroDaParcela == x.ParcelaId))
                        .ToList();
                    // Expands the matched documents into the documents or installments that slip
                    // generation works on.
                    var documentosParcelas = servicoView.ObterDocumentosOuParcela(empresa, documentosGet);

                    var boletosCobrancaDominio = this.Resolve<IServicoDeBoletoDeCobranca>();
                    // The result is a pair: Item1 holds the generated slips and Item2 holds the
                    // documents that failed.
                    var result = boletosCobrancaDominio.GerarBoletoAgrupado(documentosParcelas, empresa);

                    var documentosComErro = result.Item2;
                    var boletos = result.Item1;
                    // One failed document rejects the whole batch before anything is saved, and
                    // the list of failures is returned with status 400.
                    if (documentosComErro.Any())
                    {
                        return new JsonResponse<List<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoExcessao>>(
                        documentosComErro.ToList(),
                        new DefaultJsonSerializer(Context.Environment),
                        Context.Environment)
                        { StatusCode = HttpStatusCode.BadRequest };
                    }
                    // Slips without installments are discarded, and if none remain the request is
                    // answered with 400.
                    boletos = boletos.Where(x => x.Parcelas.Any()).ToList();
                    if (!boletos.Any())
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, "Nenhum boleto gerado para os dados enviados na requisição", HttpStatusCode.BadRequest);
                    }

                    // Saving comes only after every check has passed, and both output branches use
                    // the saved slips returned here.
                    var boletoSalvo = boletosCobrancaDominio.SalvarBoletoAgrupado(boletos);

                    if (!impresso)
                    {
                        // Same field mapping as in Get. A change to the Boleto view has to be made
                        // in both places to keep the two endpoints consistent.
                        var boletosViews = boletoSalvo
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
                            });
                        return new JsonResponse<List<Boleto>>(
                        boletosViews.ToList(),
                        new DefaultJsonSerializer(Context.Environment),
                        Context.Environment)
                        { StatusCode = HttpStatusCode.OK };
                    }
                    // The printed output is built by the same helper that Delete uses.
                    var servicoDeArquivoCobranca = Resolve<IServicoDeArquivoCobranca>();
                    var arquivoResponse = ObterGenericFileResponse(boletosCobrancaDominio, boletoSalvo, servicoDeArquivoCobranca, servicoDeEmpresa);

                    return arquivoResponse;
                }
                catch (System.Exception ex)
                {
                    // Any exception is caught here, including a failed cast or a service error,
                    // and becomes an error response built from the exception and the URL.
                    return Context.ObterResponseDeErro(ex, Request.Url);
                }
            }

        }
        /// <summary>
        /// Returns one saved slip as JSON. An id of 0 and an unknown id both answer with 400, not
        /// 404.
        /// </summary>
        private Response Get(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                    var servico = Resolve<IServicoDeBoletoDeCobranca>();
                    int id = parameters.id;
                    if (id == 0)
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, $"Código [{id}] de boleto inválido!", HttpStatusCode.BadRequest);
                    }
                    var boleto = servico.ObterPor(id);
                    if (boleto == null)
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, $"Boleto [{id}] nao encontrado!", HttpStatusCode.BadRequest);
                    }
                    var boletoView = new Boleto
                    {
                        Id = boleto.Codigo,
                        DataDoVencimento = boleto.DataVencimento,
                        CodigoDoParceiro = boleto.ParceiroCodigo,
                        NomeDoParceiro = boleto.ParceiroNome,
                        NossoNumero = boleto.NossoNumero,
                        NotaFiscal = boleto.DocumentoId,
                        NumeroDaParcela = boleto.ParcelaId,
                        TipoDeDocumento = ConverteTipoDeDocumento.ObterTipoDeDocumento(boleto.TipoDeDocumentoEnum),
                        ValorDoBoleto = boleto.ValorDocumento,
                        ValorDoDesconto = boleto.Desconto,
                        ValorDeAbatimento = boleto.ValorDeAbatimento,
                        ValorDeJuros = boleto.JurosPorAtraso,
                        ValorDeMulta = boleto.MultaPorAtraso,
                        LinhaDigitavel = boleto.LinhaDigitavel,
                        SituacaoId = boleto.Situacao,
                        StatusId = boleto.Status,
                        StatusDescricao = boleto.StatusEnum.GetDescription(),
                        LinkUrl = boleto.LinkUrlPix,
                        TipoCobranca = boleto.TipoCobrancaEnum.GetDescription(),
                        SerialDaNf = boleto.SerialDaNf

                    };
                    // Logged only on the success path. Validation failures and exceptions return
                    // before this line.
                    _log.LogInformation($"Retorno do Metodo {Request.Method}, Url: {Request.Url}]");
                    return new JsonResponse<Boleto>(
                    boletoView,
                    new DefaultJsonSerializer(Context.Environment),
                    Context.Environment)
                    { StatusCode = HttpStatusCode.OK };
                }
                catch (System.Exception ex)
                {
                    var response = Context.ObterResponseDeErro(ex, $"{Request.Url}");
                    return response;
                }
            }
        }

        /// <summary>
        /// Uses the same id checks as Get, then sends the single slip through
        /// ObterGenericFileResponse as a one-item list.
        /// </summary>
        private Response Delete(dynamic parameters)
        {
            lock (StaticObject)
            {
                try
                {
                    _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                    int id = parameters.id;
                    if (id == 0)
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, $"Código [{id}] de boleto inválido!", HttpStatusCode.BadRequest);
                    }
                    var servicoDeBoleto = Resolve<IServicoDeBoletoDeCobranca>();
                    var servicoDeEmpresa = Resolve<IServicoDeEmpresaLocal>();
                    // All three services are resolved before the lookup, so they are created even
                    // when the slip is not found.
                    var servicoDeArquivoCobranca = Resolve<IServicoDeArquivoCobranca>();
                    var boleto = servicoDeBoleto.ObterPor(id);
                    if (boleto == null)
                    {
                        return ApiExtensions.ObterJsonResponse(this.Context, $"Boleto [{id}] nao encontrado!", HttpStatusCode.BadRequest);
                    }
                    // Wrapping the slip in a list lets it follow the same path as the saved slips
                    // from a printed Post.
                    var arquivoResponse = ObterGenericFileResponse(servicoDeBoleto, new List<BoletoDeCobranca> { boleto }, servicoDeArquivoCobranca, servicoDeEmpresa);

                    return arquivoResponse;
                }
                catch (System.Exception ex)
                {
                    return Context.ObterResponseDeErro(ex, $"{Request.Url}");
                }
            }
        }
    }
}
