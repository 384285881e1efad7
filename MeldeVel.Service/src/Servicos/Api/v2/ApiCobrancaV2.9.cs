/*
 * Serves a GET route that lists collection boletos matching query-string filters. The handler
 * reads and defaults the query values, turns them into a FiltroBoletoCobranca, gets matching
 * boletos from IServicoDeBoletoDeCobranca, maps each one to a Boleto, and returns the list as JSON
 * with status 200. The whole handler runs while holding a lock on StaticObject. Any exception
 * becomes the response built by ObterResponseDeErro.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ArquivoRetorno;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
        public ApiCobrancaV2()
        {
            // The handler lambda captures this resolved instance, so every request handled by this
            // module instance uses it to build the status list.
            var todosOsEnumeradores = _dependencia.Obter<ITodosOsEnumeradores>();

            Get("cobranca/v2/boletos", (parameters) =>
            {
                // Handler bodies that lock the same StaticObject cannot run at the same time, so a
                // slow query here delays them.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");

                        dynamic tipoDeDocumento = Request.Query["tipoDocumento"];
                        // A missing or empty tipoDocumento is passed to the converter as an empty
                        // string rather than null.
                        if (String.IsNullOrEmpty(tipoDeDocumento))
                        {
                            tipoDeDocumento = string.Empty;
                        }

                        // documentoNumero stays dynamic and is later compared with decimal zero,
                        // so it defaults to 0 when absent.
                        dynamic documentoNumero = Request.Query["documentoNumero"] ?? 0;
                        dynamic parceiroCodigo = Request.Query["parceiroCodigo"] ?? String.Empty;

                        // The "page" value is used as the row limit (LimitarLinha), not as a page
                        // index. The offset comes from the "skipe" key exactly as spelled.
                        int linha = Request.Query["page"] ?? 0;
                        dynamic skip = Request.Query["skipe"] ?? 0;

                        string emAberto = Request.Query["emaberto"];
                        // Only "S" in any letter case enables the open-only filter. A missing
                        // value becomes "N".
                        emAberto = String.IsNullOrEmpty(emAberto) ? "N" : emAberto;

                        string ordem = Request.Query["ordem"];
                        ordem = ordem?.Trim() ?? "";
                        // An empty ordem keeps the Consulta ordering. "D" or "d" gives
                        // Decrescente, and any other non-empty value gives Crescente, so "x" sorts
                        // ascending.
                        var enumOrdenacao = TipoOrdenacaoEnum.Consulta;
                        if (!String.IsNullOrEmpty(ordem))
                        {
                            enumOrdenacao = ordem.ToUpper().Equals("D") ? TipoOrdenacaoEnum.Decrescente : TipoOrdenacaoEnum.Crescente;
                        }

                        var tipoDeDocumentoSap = ConverteTipoDeDocumento.ConverterEmTipoDeDocumentoDoSap(tipoDeDocumento);

                        // The document type is required only when a positive document number is
                        // sent. An unrecognised type converts to zero, so documentoNumero=10 with
                        // tipoDocumento=abc returns 400.
                        if (documentoNumero > 0.0m && tipoDeDocumentoSap == 0.0m)
                        {
                            return Context.ObterJsonResponse($"Tipo de documento [{tipoDeDocumento}] inválido ou não informado!", HttpStatusCode.BadRequest);
                        }

                        // The default filter accepts every status except RetornoBankLine.
                        var todosStatusIds = todosOsEnumeradores
                                                .ObterTodos<StatusDeBoletoEnum>()
                                                .Where(x => x.ID != StatusDeBoletoEnum.RetornoBankLine)
                                                .ToList();

                        var statusIdsPossiveis = todosStatusIds.Select(x => x.ID.To<int>()).ToList();

                        var emAbertoBool = emAberto.ToUpper().Equals("S");

                        // For open boletos the full status list is replaced by exactly these three
                        // statuses. RetornoBankLineDestino is kept even though RetornoBankLine is
                        // excluded above.
                        if (emAbertoBool)
                        {
                            statusIdsPossiveis = new List<StatusDeBoletoEnum>() {
                                StatusDeBoletoEnum.TransmitidoASolicitar,
                                StatusDeBoletoEnum.TransmitidoASolicitarParaDestino,
                                StatusDeBoletoEnum.RetornoBankLineDestino
                            }.Select(x => x.To<int>()).ToList();
                        }

                        var filtro = new FiltroBoletoCobranca
                        {
                            StatusIds = statusIdsPossiveis,
                            LimitarLinha = linha,
                            PularLinhas = skip,
                            ParceiroCodigo = parceiroCodigo,
                            TipoOrdenacao = enumOrdenacao
                        };

                        // When no positive number is given, IdsDoDocumento stays untouched, and
                        // results are narrowed only by status, partner, ordering and paging.
                        if (documentoNumero > 0.0m)
                        {
                            filtro.IdsDoDocumento.Add(new IdDoDocumento
                            {
                                DocumentoId = documentoNumero,
                                TipoDoDocumento = tipoDeDocumentoSap
                            });
                        }

                        var _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                        var boletosDeCobranca = _servicoDeBoletoDeCobranca.ObterPor(filtro);
                        var boletosRetorno = new List<Boleto>();

                        // Mapping preserves the service's order. The document id is exposed as
                        // NotaFiscal, and the status and collection-type enums are sent as their
                        // description text.
                        boletosDeCobranca.ForEach(boleto =>
                        {
                            var boletoRetorno = new Boleto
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

                            boletosRetorno.Add(boletoRetorno);
                        });

                        _log.LogInformation($"Retorno do Metodo {Request.Method}, Url: {Request.Url}]");

                        var response = new JsonResponse<List<Boleto>>(boletosRetorno, new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        response.StatusCode = HttpStatusCode.OK;
                        return response;
                    }
                    catch (Exception ex)
                    {
                        // The request URL is passed along with the exception so the error response
                        // can refer to the failing call.
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
        }
    }
}
