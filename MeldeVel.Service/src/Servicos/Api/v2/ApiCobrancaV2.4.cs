/*
 * Registers a GET route that lists a company's charge slips, filtered by status, paged and sorted
 * by query-string values, and returns them as JSON. The constructor's enumerator service is
 * captured by the handler and used on every request to build the status list. Each request turns
 * route and query values into a FiltroBoletoCobranca, queries IServicoDeBoletoDeCobranca, and maps
 * each result to a Boleto.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Service.Servicos.Api.ApiPixV2;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
        private readonly ILogger<ApiCobrancaV2> _log = ConfiguracaoDeLogs.ObterLogger<ApiCobrancaV2>();


        public ApiCobrancaV2(ITodosOsEnumeradores todosOsEnumeradores)
        {
            Get("cobranca/v2/{codigoDaEmpresa}/boletos", parameters =>
            {
                // Requests that lock on the same StaticObject run one at a time, query and
                // serialization included, so a slow query delays the others.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {this.Request.Method}, Url: {this.Request.Url}]");
                        // The route value is dynamic, so a value that cannot become an int only
                        // fails when EmpresaIds is built, inside the try.
                        dynamic empresaId = parameters.codigoDaEmpresa;
                        // An absent "emaberto" becomes "N", so by default the open-only branch
                        // below is not taken.
                        string emAberto = this.Request.Query["emaberto"] ?? "N";
                        // An absent "limite" gives 0. The value is converted at runtime, so a
                        // non-numeric value throws into the catch.
                        int limitarLinha = (int)(this.Request.Query["limite"] ?? 0);
                        dynamic pularLinhas = this.Request.Query["pagina"] ?? 0;
                        string tipoOrdenaco = ((string)this.Request.Query["ordem"])?.Trim() ?? "";

                        // Aleatorio is kept when "ordem" is absent or blank. "d" in any case gives
                        // Decrescente, and any other non-empty value, such as "x", gives
                        // Crescente.
                        var tipoOrdenacao = TipoOrdenacaoEnum.Aleatorio;
                        if (string.IsNullOrEmpty(tipoOrdenaco) == false)
                        {
                            tipoOrdenacao = tipoOrdenaco.ToUpper().Equals("D") ? TipoOrdenacaoEnum.Decrescente : TipoOrdenacaoEnum.Crescente;
                        }

                        bool somenteEmAberto = emAberto.ToUpper().Equals("S");
                        // By default every known status except Inativo is requested.
                        var statusIds = todosOsEnumeradores
                            .ObterTodos<StatusDeBoletoEnum>()
                            .Where(x => x.ID != StatusDeBoletoEnum.Inativo)
                            .ToList()
                            .Select(x => x.ID.To<int>())
                            .ToList();

                        if (somenteEmAberto)
                        {
                            // With "emaberto=s", in any case, the list is replaced by just Aberto
                            // and Registrado.
                            statusIds = (new List<StatusDeBoletoEnum>
                            {
                                StatusDeBoletoEnum.Aberto,
                                StatusDeBoletoEnum.Registrado
                            })
                            .Select(x => x.To<int>())
                            .ToList();
                        }

                        var filtro = new FiltroBoletoCobranca
                        {
                            EmpresaIds = new List<int> { empresaId },
                            StatusIds = statusIds,
                            LimitarLinha = limitarLinha,
                            PularLinhas = pularLinhas,
                            TipoOrdenacao = tipoOrdenacao
                        };

                        var boletos = this.Resolve<IServicoDeBoletoDeCobranca>().ObterPor(filtro);
                        // An empty result answers 400 with the company code instead of an empty
                        // list.
                        if (boletos.Any() == false)
                        {
                            return this.Context.ObterJsonResponse($"Nenhum boleto encontrado para o [{empresaId}] passado!", HttpStatusCode.BadRequest);
                        }

                        var retorno = boletos.Select(x => new Boleto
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

                        // ToList runs the lazy mapping here, still inside the try and the lock, so
                        // a conversion error reaches the catch.
                        var jsonResponse = new JsonResponse<List<Boleto>>(retorno.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment)
                        { StatusCode = HttpStatusCode.OK };

                        return jsonResponse;
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including runtime conversion failures of the query
                        // values, becomes the error response built with the request URL.
                        return this.Context.ObterResponseDeErro(ex, this.Request.Url);
                    }
                }
            });
        }
    }
}
