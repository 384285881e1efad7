/*
 * Serves a GET route that returns bank collection slips (boletos) for a document, either as a PDF
 * file or as a JSON confirmation. The handler reads the company, document number, installment,
 * document type and a print flag, and validates them. It then looks up existing slips for the
 * document, and generates new ones from the printable document when none are found. All of this
 * runs under one static lock, so calls to this route are handled one at a time within the process.
 * Exceptions at any stage become a response from ApiExtensions rather than reaching Nancy.
 */
using Nancy;
using System;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.BoletoPDF;
using MeldeVel.Infra.Arquivos.PDF;
using MeldeVel.Service.Servicos.Api.Utilitarios;

namespace MeldeVel.Service.Servicos.Api.v2
{
    public partial class ApiCobrancaV2 : NancyModule
    {
        /// <summary>
        /// Static, so the lock taken in the route is shared by every instance of this module.
        /// </summary>
        public static object StaticObject = new();

        public ApiCobrancaV2(ITodosOsEnumeradores todosOsEnumeradores)
        {
            Get("Cobranca/ObterPdfBoletosCobranca/v2", parameters =>
            {
                // The lock is held for the whole request, including PDF building, so a slow call
                // delays every other call to this route.
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        var servicoDeBoletosDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                        var servicoDeDocumentoParaImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
                        var servicoDeEmpresa = this.Resolve<IServicoDeEmpresaLocal>();
                        var servicoDeArquivo = this.Resolve<IServicoDeArquivoCobranca>();
                        
                        var parametrosGerarBoleto = new GerarBoletoRequest();
                        // A missing parcela value becomes 0, which the not-found message below
                        // treats as no installment given.
                        int numeroDaParcela = Request.Query["parcela"] ?? 0;
                        // Defaults to "N" when absent and is stored uppercased below, so the
                        // letter case of the query value does not matter.
                        var impresso = Request.Query["impresso"] ?? "N";

                        parametrosGerarBoleto.EmpresaId = parameters.codigoDaEmpresa;
                        parametrosGerarBoleto.NumeroDaNota = parameters.numeroDaNota;
                        parametrosGerarBoleto.NumeroDaParcela = numeroDaParcela;
                        parametrosGerarBoleto.TipoDeDocumento = parameters.tipoDeDocumento;
                        parametrosGerarBoleto.RetornarPdf = impresso.ToString().ToUpper();

                        // Validation runs before the document-type check, so malformed requests
                        // get the generic message.
                        if (!ApiExtensions.GerarBoletoValido(parametrosGerarBoleto))
                            return ApiExtensions.ObterJsonResponse(Context, "Parametros da Requisição Inválidos", HttpStatusCode.BadRequest);

                        if (parametrosGerarBoleto.TipoDeObjeto == TipoDeDocumento.Nenhum)
                            return ApiExtensions.ObterJsonResponse(Context, $"Tipo de Documento [{parametrosGerarBoleto.TipoDeDocumento}] inválido!", HttpStatusCode.BadRequest);

                        List<BoletoDeCobranca> boletosDeCobranca;
                        try
                        {
                            var empresa = this.Resolve<IServicoDeEmpresaLocal>().ObterPor(parametrosGerarBoleto.EmpresaId);
                            if (empresa == null)
                                return ApiExtensions.ObterJsonResponse(Context, $"Empresa [{parametrosGerarBoleto.EmpresaId}], não cadastrada no IntegrationBank", HttpStatusCode.BadRequest);

                            // Existing slips are used first, and a new slip is generated from the
                            // printable document only when this list is empty.
                            boletosDeCobranca = ObterBoletoDeCobrancaDaNota(todosOsEnumeradores, parametrosGerarBoleto, empresa, servicoDeBoletosDeCobranca);
                            if (!boletosDeCobranca.Any())
                            {
                                var documentoParaImpressao = ObterDocumentoImpressao(parametrosGerarBoleto, empresa, servicoDeDocumentoParaImpressao);
                                if (documentoParaImpressao == null)
                                {
                                    // With parcela 3 this yields ", parcela nº[3]"; with 0 the
                                    // installment text is left out.
                                    var txtParcela = parametrosGerarBoleto.NumeroDaParcela > 0 ? $", parcela nº[{parametrosGerarBoleto.NumeroDaParcela}]" : string.Empty;
                                    string rsp = $"A documento [{parametrosGerarBoleto.NumeroDaNota}] do tipo [{parametrosGerarBoleto.TipoDeDocumento}] {txtParcela} não encontrato ou nao disponível para geração de boleto, na empresa [{empresa.Codigo}-{empresa.NomeDaEmpresa}] ";

                                    return ApiExtensions.ObterJsonResponse(Context, rsp, HttpStatusCode.BadRequest);
                                }
                                // The single document is wrapped in a list for the service call,
                                // and the result feeds GerarBoleto, whose first tuple item holds
                                // the generated slips.
                                var parcelasOuDocumentos = servicoDeDocumentoParaImpressao.ObterDocumentosOuParcela(empresa, new List<DocumentoImpressao>() { documentoParaImpressao }, true);
                                var boletosDeCobrancaResult = servicoDeBoletosDeCobranca.GerarBoleto(parcelasOuDocumentos, empresa);
                                boletosDeCobranca = boletosDeCobrancaResult.Item1.ToList();
                            }
                            // When no PDF is wanted, the reply is 201 with the slips' NossoNumero
                            // values joined by commas, for example [123,456].
                            if (!parametrosGerarBoleto.GerarPdf)
                            {
                                string strBtos = String.Join(",", boletosDeCobranca.Select(b => b.NossoNumero));
                                string strRetorno = $"Os Boletos de Nosso número(s) [{strBtos}] gerados com sucesso";
                                return ApiExtensions.ObterJsonResponse(Context, strRetorno, HttpStatusCode.Created);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Failures in lookup or generation are reported here with the request
                            // URL, before any PDF work starts.
                            return ApiExtensions.ObterResponseDeErro(Context, exception, Request.Url);
                        }

                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}] ::::  PDF Stream");
                        // Reached only when a PDF is wanted, and boletosDeCobranca is always
                        // assigned by this point because every other path has returned.
                        var response = ObterGenericFileResponse(servicoDeBoletosDeCobranca, boletosDeCobranca, servicoDeArquivo, servicoDeEmpresa);
                        _log.LogInformation($"Retorno do Metodo {Request.Method}, Url:{Request.Url} Status: {response.StatusCode}]");
                        return response;
                    }
                    catch (Exception exception)
                    {
                        // Catches anything outside the inner block, such as reading the request
                        // parameters or building the PDF response.
                        return ApiExtensions.ObterResponseDeErro(Context, exception, Request.Url);
                    }
                }
            });
        }
    }
}
