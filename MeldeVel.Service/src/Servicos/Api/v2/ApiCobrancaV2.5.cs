/*
 * Lists the collection slips (boletos) of one company and one partner code, both read from the
 * route parameters, through a POST "/boleto" route. Query-string options are read, turned into a
 * FiltroBoletoCobranca and passed to the resolved slip service. Each returned record is mapped to
 * a Boleto and sent as JSON with status 200. An empty result gives a 400 message, and any
 * exception gives an error response built from the request URL.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CommandLine.Args;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Validacao;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.v1;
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
        public ApiCobrancaV2() : base()
        {
            // Resolved once when the module is built; the route lambda captures it and reuses it
            // on every request.
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();

            Post("/boleto", parameters =>
            {
                // The whole request, including the service query and the mapping, runs under this
                // lock, so requests sharing StaticObject wait for each other.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {this.Request.Method}, Url: {this.Request.Url}]");

                        var codigoDaEmpresa = parameters.codigoDaEmpresa;
                        var cardcode = parameters.cardcode;
                        var empresaIds = new List<int>();
                        // The dynamic route value is converted to int here; if it can't be
                        // converted, the exception reaches the catch below and becomes an error
                        // response.
                        empresaIds.Add(codigoDaEmpresa);

                        // "page" goes to LimitarLinha (a row limit) and "skipe" goes to
                        // PularLinhas, and each defaults to 0 when absent.
                        int pagina = this.Request.Query["page"] ?? 0;
                        int pularLinha = this.Request.Query["skipe"] ?? 0;
                        // Defaults to "N"; only "S", in any case, narrows the statuses further
                        // down.
                        var buscaSomenteEmAberto = ((string)this.Request.Query["emaberto"]) ?? "N";
                        var ordem = ((string)this.Request.Query["ordem"])?.Trim() ?? "";
                        var ordemEnumerador = TipoOrdenacaoEnum.Nenhum;

                        if (!string.IsNullOrEmpty(ordem))
                        {
                            // Any other non-empty value, such as "a" or "X", gives ascending
                            // order, while an empty or all-space "ordem" keeps Nenhum.
                            ordemEnumerador = ordem.ToUpper().Equals("D")
                                ? TipoOrdenacaoEnum.Decrescente : TipoOrdenacaoEnum.Crescente;
                        }

                        // The default filter covers every known status except NaoExiste.
                        var statusIdsDisponivel = todosOsEnumeradores
                            .ObterTodos<StatusDeBoletoEnum>()
                            .Where(x => x.ID != StatusDeBoletoEnum.NaoExiste)
                            .Select(x => x.ID.To<int>())
                            .ToList();

                        var statusEmAberto = buscaSomenteEmAberto.ToUpper().Equals("S");

                        if (statusEmAberto)
                        {
                            // When "emaberto" is "S", the status list is replaced by the three
                            // statuses treated as open.
                            statusIdsDisponivel = new List<StatusDeBoletoEnum>
                            {
                                StatusDeBoletoEnum.Pronto,
                                StatusDeBoletoEnum.Vencido,
                                StatusDeBoletoEnum.Divergencia
                            }
                            .Select(x => x.To<int>())
                            .ToList();
                        }

                        var filtro = new FiltroBoletoCobranca()
                        {
                            EmpresaIds = empresaIds,
                            StatusIds = statusIdsDisponivel,
                            LimitarLinha = pagina,
                            PularLinhas = pularLinha,
                            ParceiroCodigo = cardcode,
                            TipoOrdenacao = ordemEnumerador
                        };

                        var boletos = this.Resolve<IServicoDeBoletoDeCobranca>().ObterPor(filtro);

                        // An empty result is answered as a 400 whose message names the pair, for
                        // example "[12/C001]".
                        if (!boletos.Any())
                        {
                            return this.Context.ObterJsonResponse(
                                $"Nenhum boleto encontrado para a Empresa/Parceiro " +
                                $"[{codigoDaEmpresa}/{cardcode}] passado!",
                                HttpStatusCode.BadRequest);
                        }

                        // The projection is lazy and only runs at the ToList call below. Document
                        // type and the status and charge descriptions come from converters and
                        // enum descriptions.
                        var listaBoletos = boletos.Select(x => new Boleto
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

                        var response = new JsonResponse<List<Boleto>>(listaBoletos.ToList(),
                            new DefaultJsonSerializer(Context.Environment), Context.Environment);
                        response.StatusCode = HttpStatusCode.OK;

                        return response;
                    }
                    catch (Exception ex)
                    {
                        // This also catches failures from the lazy mapping, since ToList runs
                        // inside the try.
                        return this.Context.ObterResponseDeErro(ex, this.Request.Url);
                    }
                }
            });
        }
    }
}
