/*
 * Registers a Nancy GET route under /v2 that returns the collection slips linked to one document
 * of one branch, serialized as JSON. The handler turns the route's document type into the SAP-side
 * enum, reads an optional sort order from the query string and resolves the company from the
 * branch code. It then builds a filter that excludes the in-processing status, queries the slip
 * service and maps each result to a Boleto. All work runs under a lock on StaticObject, and any
 * exception is turned into an error response.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.ApiCobrancaServices;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Dominio.Comum.Constantes.ConstantesGerais;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
        public ApiCobrancaV2() : base("/v2")
        {
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();

            #region Obtem Boletos por filtro
            Get("/boletos/{codigoDaFilial}/{tipoDeDocumento}/{numeroDaNota}", parameters =>
            {
                // Concurrent requests that lock the same StaticObject run one at a time, so the
                // whole lookup and mapping is serialized.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        var tipoDeDocumento = parameters.tipoDeDocumento;
                        var numeroDaNota = parameters.numeroDaNota;

                        // Route values are dynamic, so the raw text is handed to the converter as
                        // received.
                        var tipoDeDocumentoEnum = ConverteTipoDeDocumento.ConverterEmTipoDeDocumentoDoSap(tipoDeDocumento);
                        // A result of 0 marks a type the converter did not recognize, which is
                        // answered with 400 before any query runs.
                        if (tipoDeDocumentoEnum == 0) return Context.ObterJsonResponse($"Tipo de Documento [{tipoDeDocumento}] inválido!", HttpStatusCode.BadRequest);
                        string ordem = Request.Query["ordem"];
                        ordem = ordem?.Trim() ?? "";
                        // With no "ordem" query value, the sort stays at 0 rather than being set
                        // to either named order.
                        TipoOrdenacaoEnum tipoOrdenacao = 0;

                        if (!string.IsNullOrEmpty(ordem))
                        {
                            // The value is trimmed and upper-cased first, so " d " gives
                            // Descendente, while any other non-empty value, such as "X", gives
                            // Ascendente.
                            tipoOrdenacao = ordem.ToUpper().Equals("D") ? TipoOrdenacaoEnum.Descendente : TipoOrdenacaoEnum.Ascendente;
                        }

                        // The branch code from the route selects the company whose code goes into
                        // the filter; a failure here is caught below.
                        var empresa = this.Resolve<IServicoDeEmpresaLocal>().ObterEmpresaOuExcessao(null, parameters.codigoDaFilial);

                        /// Obtem todos os status de boleto menos o de aguardando processamento
                        var status = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Where(x => x.ID != StatusDeBoletoEnum.SolicitaçãoEmProcessamento)
                        .Select(s => (int)s.ID)
                        .ToList();

                        // The filter holds exactly one company and one document id, so only slips
                        // of that branch and document can match.
                        var filtro = new FiltroBoletoCobranca()
                        {
                            EmpresaIds = new List<int> { empresa.Codigo },
                            StatusIds = status,
                            TipoOrdenacao = tipoOrdenacao,
                            IdsDoDocumento = new List<IdDoDocumento>() { new IdDoDocumento {
                                // The note number is passed straight from the route value without
                                // conversion.
                                DocumentoId = numeroDaNota,
                                TipoDoDocumento = tipoDeDocumentoEnum
                            } }
                        };
                        var boletos = this.Resolve<IServicoDeBoletoDeCobranca>().ObterPor(filtro);

                        // An empty result is reported as 400 with a message rather than as an
                        // empty list.
                        if (!boletos.Any()) return Context.ObterJsonResponse($"Nenhum boleto encontrado para o [{tipoDeDocumento}:{numeroDaNota}] passado!", HttpStatusCode.BadRequest);

                        // Select is deferred, so this mapping runs at ToList below, still inside
                        // the try, and its failures reach the catch.
                        var boleto = boletos.Select(x => new Boleto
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
                        var response = new JsonResponse<List<Boleto>>(boleto.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        // Explicitly marks success, since both the empty and invalid cases above
                        // return 400.
                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // Any exception from resolving, querying or mapping is turned into an
                        // error response that includes the request URL.
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });

            #endregion


        }
    }
}
