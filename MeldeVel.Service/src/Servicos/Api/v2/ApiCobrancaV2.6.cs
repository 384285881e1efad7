/*
 * Looks up the boletos of one document: it reads the company code, document type and note number
 * from the route parameters, plus an optional "ordem" query value. From these it builds a
 * FiltroBoletoCobranca, asks IServicoDeBoletoDeCobranca for matches, and maps each match to a
 * Boleto returned as a JSON list. The whole body runs under a lock on StaticObject, so calls that
 * lock that same object run one at a time. An unknown document type or an empty result gives
 * BadRequest, and any exception becomes the response built by ObterResponseDeErro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.v2;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
        private sealed partial class ConsultaDeBoletosDaNota
        {
            internal Response ObterBoletosDaNota(object parameters)
            {
                Response result;
                lock (StaticObject) // Usar mutex para tornar a execução mais segura em operações críticas
                {
                    try
                    {
                        // Logging comes before any parsing, so requests that later fail are also
                        // recorded.
                        modulo._log.LogInformation($"Chamada do Metodo {modulo.Request.Method}, Url: {modulo.Request.Url}]");

                        // Route values are bound dynamically, so a missing or non-convertible
                        // value fails only where it is used; that happens inside the try and ends
                        // in the catch.
                        dynamic obterCodigoDaEmpresa = ((dynamic)parameters).codigoDaEmpresa;

                        dynamic obterTipoDeDocumento = ((dynamic)parameters).tipoDeDocumento;
                        dynamic obterNumeroDoDocumento = ((dynamic)parameters).numeroDaNota;

                        // A converted value of 0 means the text matched no known document type;
                        // the early return leaves the lock and sends a 400 response.
                        var tipoDoDocumento = ConverteTipoDeDocumento.ConverterEmTipoDeDocumentoDoSap(obterTipoDeDocumento);
                        if (tipoDoDocumento == 0)
                        {
                            return modulo.Context.ObterJsonResponse(string.Format("Tipo de Documento [{0}] inválido!", (object)obterTipoDeDocumento), HttpStatusCode.BadRequest);
                        }

                        // The sort order is optional; a missing value becomes an empty string
                        // after the trim, so the later checks never see null.
                        string order = ((dynamic)modulo.Request.Query)["ordem"];
                        order = order?.Trim() ?? "";
                        TipoOrdenacaoEnum paramOrdenacao = default;

                        // Empty input keeps the enum's default value. "D" in any case picks
                        // descending due date, and any other non-empty text picks ascending; for
                        // example " d " trims and uppercases to "D".
                        if (!string.IsNullOrEmpty(order))
                        {
                            paramOrdenacao = order.ToUpper().Equals("D") ?
                                TipoOrdenacaoEnum.DescendenteDataVencimento : //Desc
                                TipoOrdenacaoEnum.AscendenteDataVencimento;
                        }

                        // Builds the status id list from every StatusDeBoletoEnum entry except
                        // Cancelado, so cancelled boletos are excluded from the query.
                        var parametroStatus =
                            modulo.todosOsEnumeradores
                                .ObterTodos<StatusDeBoletoEnum>()
                                .Where(x => x.ID != StatusDeBoletoEnum.Cancelado)
                                .Select(s => (int)s.ID)
                                .ToList();

                        // The filter holds exactly one company and one document id, so results are
                        // limited to that single document of that company.
                        var filtro = new FiltroBoletoCobranca
                        {
                            EmpresaIds = new List<int> { obterCodigoDaEmpresa },
                            StatusIds = parametroStatus,
                            TipoOrdenacao = paramOrdenacao,
                            IdsDoDocumento = new List<Dominio.Sbo.Documentos.IdDoDocumento>
                            {
                                new Dominio.Sbo.Documentos.IdDoDocumento()
                                {
                                    DocumentoId = obterNumeroDoDocumento,
                                    TipoDoDocumento = tipoDoDocumento
                                }
                            }
                        };

                        List<BoletoDeCobranca> boletosPotencial =
                            modulo.Resolve<IServicoDeBoletoDeCobranca>().ObterPor(filtro);

                        // No match is reported as 400, with a message that echoes the requested
                        // type and number.
                        if (!boletosPotencial.Any())
                        {
                            return modulo.Context.ObterJsonResponse(string.Format("Nenhum boleto encontrado para o [{0}:{1}] passado!", (object)obterTipoDeDocumento, (object)obterNumeroDoDocumento), HttpStatusCode.BadRequest);
                        }

                        // Select is lazy, so this mapping runs at the ToList call below, still
                        // inside the try, and mapping errors are caught too. Enum fields are
                        // turned into text through GetDescription.
                        var boletosFiltrados = boletosPotencial.Select(x => new Boleto
                        {
                            Id = x.Codigo,
                            DataDoVencimento = x.DataVencimento,
                            CodigoDoParceiro = x.ParceiroCodigo,
                            NomeDoParceiro = x.ParceiroNome,
                            NossoNumero = x.NossoNumero,
                            NotaFiscal = x.DocumentoId,
                            NumeroDaParcela = x.ParcelaId,
                            TipoDeDocumento =
                                ConverteTipoDeDocumento.ObterTipoDeDocumento(x.TipoDeDocumentoEnum),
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

                        // Serializes with the context's environment and sets status 200
                        // explicitly.
                        var json = new JsonResponse<List<Boleto>>(boletosFiltrados.ToList(), new DefaultJsonSerializer(modulo.Context.Environment), modulo.Context.Environment)
                        {
                            StatusCode = HttpStatusCode.OK
                        };

                        result = json;
                    }
                    catch (Exception ex)
                    {
                        // Covers binding, service and mapping failures alike.
                        result = modulo.Context.ObterResponseDeErro(ex, modulo.Request.Url);
                    }
                }
                // Both the try and catch paths assign result, so it is always set when returned
                // after the lock is released.
                return result;
            }
        }
    }
}
