/*
 * Serves an authenticated HTTP API under the "api" path that lists companies, looks up
 * bank-collection boletos by id or by document, and generates boletos for a document, optionally
 * returning them as a PDF. The constructor resolves the company, boleto, enumerator and
 * collection-file services once. Every route closure shares those services with a LiteDB-backed
 * logger. Each handler holds one static lock for its whole body, so requests to these routes run
 * one at a time, and any exception becomes an error response through ObterResponseDeErro. The POST
 * route reuses existing boletos or finds the printable document and generates new ones. Both PDF
 * routes then go through ObterGenericFileResponse, which renders the boletos, saves one PDF and
 * streams it back.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api.Models;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using Nancy;
using Nancy.Responses;
using Nancy.Security;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v1
{
    /// <summary>
    /// All routes are registered in the constructor, relative to the "api" base path given to the
    /// base constructor, so "/empresas" answers at /api/empresas.
    /// </summary>
    public class ApiBoleto : NancyModule
    {
        /// <summary>
        /// Built in the constructor from the LiteDB event repository. ObterGenericFileResponse also
        /// writes to it, which is one reason that helper is an instance method.
        /// </summary>
        private readonly ILogger<ApiBoleto> _log;
        /// <summary>
        /// Static, so it is shared by every module instance and every route. Each handler locks on
        /// it for its whole body, so even a plain company list waits while another request
        /// generates a PDF.
        /// </summary>
        private static readonly object StaticObject = new object();
        public ApiBoleto() : base("api")
        {
            #region metodos

            // Requests without an authenticated user are refused. The user comes from the
            // stateless authentication enabled below, which turns the Authorization header value
            // into a user through UserDatabase.GetUserFromApiKey.
            this.RequiresAuthentication();
            this.EnableCors();
            var configuration = new Nancy.Authentication.Stateless.StatelessAuthenticationConfiguration(ctx => UserDatabase.GetUserFromApiKey(ctx.Request.Headers.Authorization));
            Nancy.Authentication.Stateless.StatelessAuthentication.Enable(this, configuration);

            var servicoDeEmpresa = this.Resolve<IServicoDeEmpresaLocal>();
            var servicoDeBoleto = this.Resolve<IServicoDeBoletoDeCobranca>();
            var enumeradores = this.Resolve<ITodosOsEnumeradores>();
            // This is set on the instance captured by every route closure, so all boleto-service
            // calls made from these routes run with the flag true.
            servicoDeBoleto.ChamadoPeloServico = true;
            var servicoDeArquivos = this.Resolve<IServicoDeArquivoCobranca>();
            // Resolved through the kernel singleton rather than the module's Resolve. The factory
            // below sends log events of Debug level and above into this repository.
            var todosOsEventosRepositorioLiteDb = SrvMeldeVelKernel.Instance.Resolve<InventApp.Client.InfrasLiteDb.RepositorioLiteDb<EventoLog>>();
            var dbLoggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todosOsEventosRepositorioLiteDb, LogLevel.Debug));
            _log = dbLoggerFactory.CreateLogger<ApiBoleto>();

            Get("/empresas", parameters =>
                {
                    lock (StaticObject)
                    {
                        try
                        {
                            // Each domain company is copied into the API Empresa model, with
                            // Codigo exposed as Id. An empty result gives an empty JSON list with
                            // status 200.
                            var todasAsEmpresas = servicoDeEmpresa.ObterTodas();
                            var listaDeEmpresas = new List<Empresa>();
                            todasAsEmpresas.ForEach(c =>
                            {
                                var empresa = new Empresa
                                {
                                    Id = c.Codigo,
                                    BancoDeDados = c.BancoDeDados,
                                    NomeDaEmpresa = c.NomeDaEmpresa,
                                    CodigoDaFilial = c.CodigoDaFilial
                                };

                                listaDeEmpresas.Add(empresa);
                            });

                            var response = new JsonResponse<List<Empresa>>(listaDeEmpresas.ToList(),
                                new DefaultJsonSerializer(Context.Environment), Context.Environment)
                            { StatusCode = HttpStatusCode.OK };
                            return response;
                        }
                        catch (Exception ex)
                        {
                            return Context.ObterResponseDeErro(ex, Request.Url);
                        }
                    }
                }
            );

            Get("/empresas/{codigoDaEmpresa}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        // A code that does not parse leaves codigoDaEmpresa at 0, which is then
                        // looked up like any other code. Unless a company with code 0 exists,
                        // /empresas/abc ends in the 400 below.
                        int.TryParse(parameters.codigoDaEmpresa, out int codigoDaEmpresa);
                        var empresa = servicoDeEmpresa.ObterPor(codigoDaEmpresa);
                        if (empresa is null)
                            return Context.ObterJsonResponse($"Empresa de código [{codigoDaEmpresa}] inválida!", HttpStatusCode.BadRequest);

                        var empresaResponse = new Empresa()
                        {
                            Id = empresa.Codigo,
                            BancoDeDados = empresa.BancoDeDados,
                            NomeDaEmpresa = empresa.NomeDaEmpresa,
                            CodigoDaFilial = empresa.CodigoDaFilial
                        };

                        var response = new JsonResponse<Empresa>(empresaResponse, new DefaultJsonSerializer(Context.Environment), Context.Environment) { StatusCode = HttpStatusCode.OK };
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            });
            // Lists the boletos of one document of a company, identified by the type and number
            // route segments.
            Get("/empresas/{codigoDaEmpresa}/{tipoDeDocumento}/{numeroDaNota}/boletos", parameters =>
                {
                    lock (StaticObject)
                    {
                        try
                        {
                            _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                            // These route values stay dynamic and are converted at runtime when
                            // placed into the filter: the company code into the int list and the
                            // note number into DocumentoId.
                            var codigoDaEmpresa = parameters.codigoDaEmpresa;
                            var tipoDeDocumento = parameters.tipoDeDocumento;
                            var numeroDaNota = parameters.numeroDaNota;
                            var tipoDeDocumentoDoSap = ConverteTipoDeDocumento.ConverterEmTipoDeDocumentoDoSap(tipoDeDocumento);
                            // A converted type of 0 is treated as unknown and answered with 400
                            // before any boleto query runs.
                            if (tipoDeDocumentoDoSap == 0)
                            {
                                return Context.ObterJsonResponse(
                                    $"Tipo de Documento [{tipoDeDocumento}] inválido!", HttpStatusCode.BadRequest);
                            }

                            // Every status except NaoCadastrado is searched, so rejected boletos
                            // are listed here. The POST route's lookup in
                            // ObterBoletoDeCobrancaDaNota also leaves out Rejeitado and
                            // BaixaRejeitada.
                            var statusBuscado = enumeradores.ObterTodos<StatusDeBoletoEnum>().Where(x => x.ID != StatusDeBoletoEnum.NaoCadastrado).Select(s => (int)s.ID).ToList();
                            var filtroDeBoleto = new FiltroBoletoCobranca
                            {
                                EmpresaIds = new List<int>() { codigoDaEmpresa },
                                StatusIds = statusBuscado,
                                IdsDoDocumento = new List<IdDoDocumento>()
                                {
                                    new IdDoDocumento
                                    {
                                        DocumentoId = numeroDaNota,
                                        TipoDoDocumento = tipoDeDocumentoDoSap
                                    }
                                }
                            };
                            var boletos = servicoDeBoleto.ObterPor(filtroDeBoleto);
                            // No match is answered with 400, not 404, and the message echoes the
                            // type and number from the route.
                            if (!boletos.Any())
                            {
                                return Context.ObterJsonResponse(
                                    $"Nenhum boleto encontrado para o [{tipoDeDocumento}:{numeroDaNota}] passado!",
                                    HttpStatusCode.BadRequest);
                            }

                            // This projection is deferred and only runs at ToList while the
                            // response is built, still inside the try and the lock. LinkUrl
                            // carries the Pix link.
                            var boletosComo = boletos.Select(x => new Boleto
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
                                StatusId = x.Status,
                                SituacaoId = x.Situacao,
                                LinkUrl = x.LinkUrlPix

                            });
                            _log.LogInformation($"Retorno do Metodo {Request.Method}, Url: {Request.Url}]");
                            var response = new JsonResponse<List<Boleto>>(boletosComo.ToList(), new DefaultJsonSerializer(Context.Environment), Context.Environment) { StatusCode = HttpStatusCode.OK };
                            return response;
                        }
                        catch (Exception ex)
                        {
                            return Context.ObterResponseDeErro(ex, Request.Url);
                        }
                    }
                }
            );

            // Returns one boleto as a PDF file. The ".pdf" suffix is part of the route template,
            // so /boleto/15.pdf binds id to 15.
            Get("/boleto/{id}.pdf", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int idDoBoleto = parameters.id;
                        // Id 0 is refused with 400 before any lookup.
                        if (idDoBoleto == 0)
                        {
                            return Context.ObterJsonResponse(
                                $"Código [{idDoBoleto}] de boleto inválido!", HttpStatusCode.BadRequest);
                        }

                        var boleto = servicoDeBoleto.ObterPor(idDoBoleto);
                        if (boleto is null)
                        {
                            return Context.ObterJsonResponse(
                                $"Boleto [{idDoBoleto}] nao encontrado!", HttpStatusCode.BadRequest);
                        }

                        // The single boleto is wrapped in a list because the helper works on a
                        // batch. If no PDF can be rendered the helper throws, and the catch below
                        // builds the error response.
                        var response = ObterGenericFileResponse(servicoDeBoleto, new List<BoletoDeCobranca> { boleto }, servicoDeArquivos, servicoDeEmpresa);
                        _log.LogInformation($"Retorno do Metodo {Request.Method}, Url:{Request.Url} Status: {response.StatusCode}]");
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            }
            );
            // JSON counterpart of the PDF route: the same id checks and the same field mapping as
            // the listing route, for one boleto.
            Get("/boletos/{id}", parameters =>
            {
                lock (StaticObject)
                {
                    try
                    {
                        _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                        int idDoBoleto = parameters.id;
                        if (idDoBoleto == 0)
                        {
                            return Context.ObterJsonResponse(
                                $"Código [{idDoBoleto}] de boleto inválido!", HttpStatusCode.BadRequest);
                        }

                        var boleto = servicoDeBoleto.ObterPor(idDoBoleto);
                        if (boleto is null)
                        {
                            return Context.ObterJsonResponse(
                                $"Boleto [{idDoBoleto}] nao encontrado!", HttpStatusCode.BadRequest);
                        }

                        // The variable is named in the plural but holds a single API Boleto,
                        // serialised as one JSON object.
                        var boletos = new Boleto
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
                            StatusId = boleto.Status,
                            SituacaoId = boleto.Situacao,
                            LinkUrl = boleto.LinkUrlPix

                        };
                        _log.LogInformation($"Retorno do Metodo {Request.Method}, Url: {Request.Url}]");
                        var response = new JsonResponse<Boleto>(boletos, new DefaultJsonSerializer(Context.Environment), Context.Environment) { StatusCode = HttpStatusCode.OK };
                        return response;
                    }
                    catch (Exception ex)
                    {
                        return Context.ObterResponseDeErro(ex, Request.Url);
                    }
                }
            }
            );


            // Ensures boletos exist for a document, then returns either a 201 message or the PDF.
            // Query "parcela" selects an installment and is 0 when absent. Query "impresso"
            // defaults to N and is upper-cased into RetornarPdf, so ?parcela=2&impresso=s sets
            // NumeroDaParcela 2 and RetornarPdf "S".
            Post("/empresas/{codigoDaEmpresa}/{tipoDeDocumento}/{numeroDaNota}/boletos", x =>
             {
                 lock (StaticObject)
                 {
                     try
                     {
                         _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}]");
                         var gerarBoletoRequest = new GerarBoletoRequest();
                         int numeroDaParcela = Request.Query["parcela"].HasValue ? (int)Request.Query["parcela"] : 0;
                         var retornarPdf = Request.Query["impresso"].Default("N");
                         gerarBoletoRequest.EmpresaId = x.codigoDaEmpresa;
                         gerarBoletoRequest.NumeroDaNota = x.numeroDaNota;
                         gerarBoletoRequest.NumeroDaParcela = numeroDaParcela;
                         gerarBoletoRequest.TipoDeDocumento = x.tipoDeDocumento;
                         gerarBoletoRequest.RetornarPdf = retornarPdf.ToString().ToUpper();
                         // Request validation lives in ApiExtensions.GerarBoletoValido.
                         // TipoDeObjeto is then read from the request object, and 0 there means
                         // the document type was not recognised.
                         if (!ApiExtensions.GerarBoletoValido(gerarBoletoRequest))
                             return Context.ObterJsonResponse("Parametros da Requisição Inválidos",
                                 HttpStatusCode.BadRequest);
                         if (gerarBoletoRequest.TipoDeObjeto == 0)
                         {
                             return Context.ObterJsonResponse(
                                 "Tipo de Documento [" + gerarBoletoRequest.TipoDeDocumento + "] inválido!", HttpStatusCode.BadRequest);
                         }

                         // The inner try covers the company lookup, boleto lookup and generation.
                         // Its catch builds the same error response as the outer catch.
                         try
                         {
                             var empresa = servicoDeEmpresa.ObterPor(gerarBoletoRequest.EmpresaId);
                             // A company unknown to the local company service is answered with
                             // 400, naming it as not registered.
                             if (empresa is null)
                                 return Context.ObterJsonResponse($"Empresa [{gerarBoletoRequest.EmpresaId}], não cadastrada no IntegrationBank",
                                     HttpStatusCode.BadRequest);
                             // Existing boletos for this company database, document, type and
                             // installment are reused. A repeated POST therefore generates nothing
                             // new while earlier boletos are in a status other than Rejeitado,
                             // BaixaRejeitada or NaoCadastrado.
                             var boletoDeCobrancas = ObterBoletoDeCobrancaDaNota(enumeradores, gerarBoletoRequest, empresa, servicoDeBoleto);
                             if (!boletoDeCobrancas.Any())
                             {
                                 // The printable-document service is resolved only on this path,
                                 // when no usable boleto exists yet.
                                 var servicoDeDocumentoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
                                 var documentoImpresso = ObterDocumentoImpressao(gerarBoletoRequest, empresa, servicoDeDocumentoImpressao);

                                 // Null means no matching document or installment was found. The
                                 // installment part appears in the message only when
                                 // NumeroDaParcela is above 0.
                                 if (documentoImpresso is null)
                                 {
                                     var parcela = gerarBoletoRequest.NumeroDaParcela > 0 ? $", parcela nº[{gerarBoletoRequest.NumeroDaParcela}]" : string.Empty;
                                     var mensagem =
                                         $"A documento [{gerarBoletoRequest.NumeroDaNota}] do tipo [{gerarBoletoRequest.TipoDeDocumento}] {parcela} não encontrato ou nao disponível para geração de boleto, na empresa [{empresa.Codigo}-{empresa.NomeDaEmpresa}] ";
                                     return Context.ObterJsonResponse(mensagem, HttpStatusCode.BadRequest);
                                 }

                                 var documentosOuParcelas = servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresa,
                                        new List<DocumentoImpressao> { documentoImpresso });
                                 // GerarBoleto returns a tuple. Only Item1, the generated boletos,
                                 // is used, and it replaces the empty list.
                                 var boletos = servicoDeBoleto.GerarBoleto(documentosOuParcelas, empresa);
                                 boletoDeCobrancas = boletos.Item1.ToList();
                             }

                             // Without a PDF the answer is 201 with the NossoNumero values joined
                             // by commas, for example "123,124". This is also the answer when the
                             // boletos already existed and none were generated.
                             if (!gerarBoletoRequest.GerarPdf)
                             {
                                 var nossosNumeros = string.Join(",", boletoDeCobrancas.Select(b => b.NossoNumero));
                                 var mensagem = $"Os Boletos de Nosso número(s) [{nossosNumeros}] gerados com sucesso";
                                 return Context.ObterJsonResponse(mensagem, HttpStatusCode.Created);
                             }

                             _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}] ::::  PDF Stream");
                             // The same PDF path as the GET route, with every boleto found or
                             // generated for the document in one file.
                             var response = ObterGenericFileResponse(servicoDeBoleto, boletoDeCobrancas, servicoDeArquivos, servicoDeEmpresa);
                             _log.LogInformation($"Retorno do Metodo {Request.Method}, Url:{Request.Url} Status: {response.StatusCode}]");
                             return response;
                         }
                         catch (Exception ex)
                         {
                             return Context.ObterResponseDeErro(ex, Request.Url);
                         }
                     }
                     catch (Exception ex)
                     {
                         return Context.ObterResponseDeErro(ex, Request.Url);
                     }
                 }
             }
            );
            #endregion
        }

        /// <summary>
        /// Finds the printable document for the request. TipoDeObjeto 30 goes through ObterPorLcm
        /// with installments shown: with NumeroDaParcela 2 it takes the first entry whose ParcelaId
        /// is 2, and with 0 it takes the first entry. No match gives null. Any other type goes to
        /// ObterPor, which receives the installment number directly. The caller answers null with
        /// 400.
        /// </summary>
        private static DocumentoImpressao ObterDocumentoImpressao(GerarBoletoRequest gerarBoletoRequest, EmpresaLocal empresa, IServicoDeDocumentoImpressao servicoDeDocumentoImpressao)
        {
            DocumentoImpressao documentoImpresso;
            if (gerarBoletoRequest.TipoDeObjeto == 30)
            {
                var filtroDeDocumentoImpresso = new FiltroDocumentoImpressao()
                {
                    DocumentoIds = new List<int> { gerarBoletoRequest.NumeroDaNota },
                    ExibirParcelas = true,
                    EmpresaLocal = empresa,
                    EhLancamentoLcm = true,
                };
                documentoImpresso = gerarBoletoRequest.NumeroDaParcela > 0 ? servicoDeDocumentoImpressao.ObterPorLcm(empresa, filtroDeDocumentoImpresso)
                    .FirstOrDefault(l => l.ParcelaId == gerarBoletoRequest.NumeroDaParcela) : servicoDeDocumentoImpressao.ObterPorLcm(empresa, filtroDeDocumentoImpresso)
                    .FirstOrDefault();
            }
            else
            {
                documentoImpresso = servicoDeDocumentoImpressao.ObterPor(empresa,
                    gerarBoletoRequest.NumeroDaNota,
                    gerarBoletoRequest.TipoDeObjeto,
                    gerarBoletoRequest.NumeroDaParcela);
            }

            return documentoImpresso;
        }

        /// <summary>
        /// Looks up boletos already issued for the request's document. Unlike the GET listing, the
        /// filter uses the company's BancoDeDados instead of its id, adds the installment number,
        /// and excludes Rejeitado, BaixaRejeitada and NaoCadastrado. A document whose only boletos
        /// were rejected therefore counts as having none, and new ones are generated.
        /// </summary>
        private static List<BoletoDeCobranca> ObterBoletoDeCobrancaDaNota(ITodosOsEnumeradores todosOsEnumeradores, GerarBoletoRequest gerarBoletoRequest, EmpresaLocal empresa, IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca)
        {
            var statusNaoAutorizado = new List<StatusDeBoletoEnum>
                    {StatusDeBoletoEnum.Rejeitado, StatusDeBoletoEnum.BaixaRejeitada, StatusDeBoletoEnum.NaoCadastrado};
            var statusQueforEncontrado =
                todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Where(s => !statusNaoAutorizado.Contains(s.ID));
            var statusBuscado = statusQueforEncontrado.Select(x => (int)x.ID).ToList();
            var filtroDeBoleto = new FiltroBoletoCobranca()
            {
                IdsDoDocumento = new List<IdDoDocumento>()
                {
                    new IdDoDocumento
                    {
                        TipoDoDocumento = gerarBoletoRequest.TipoDeObjeto,
                        DocumentoId = gerarBoletoRequest.NumeroDaNota
                    }
                },
                BancoDeDadosEmpresa = empresa.BancoDeDados,
                ParcelaId = gerarBoletoRequest.NumeroDaParcela,
                StatusIds = statusBuscado
            };
            var buscarPor = servicoDeBoletoDeCobranca.ObterPor(filtroDeBoleto);
            return buscarPor;
        }

        /// <summary>
        /// Renders the boletos, exports them as one PDF file and wraps that file in a download
        /// response. It reads Request and Context for logging and for the response, so it is called
        /// from inside a route handler.
        /// </summary>
        private GenericFileResponse ObterGenericFileResponse(IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
            List<BoletoDeCobranca> boletos,
            IServicoDeArquivoCobranca servicoDeArquivoCobranca,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal)
        {
            var relatoriosModeloFatura = new List<RelatorioModeloFatura>();
            // The invoice-model report list is passed empty and both flags false. The keys of the
            // result expose each boleto's Codigo and EmpresaId, and the values hold the rendered
            // content.
            var boletosMemoryStream =
                servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletos, relatoriosModeloFatura, false, false);

            // The ids are joined before the check so the error message can list them, giving for
            // example "[15,16]".
            var idsDosBoletos = string.Join(",", boletosMemoryStream.Keys.Select(x => x.Codigo));
            if (!boletosMemoryStream.Values.Any())
            {
                var mensagemDeErro = "Não foi possivel gerar o PDF para o(s) boleto(s) de Id(s) [" +
                                     idsDosBoletos +
                                     "]";
                _log.LogInformation(mensagemDeErro);
                // The calling route's catch turns this exception into its error response, so the
                // client gets an error instead of an empty file.
                throw new Exception(mensagemDeErro);
            }
            _log.LogInformation($"Chamada do Metodo {Request.Method}, Url: {Request.Url}] ::::  Memory Stream");
            var boletosStream = this.Resolve<ITodasAsExportacaoDeBoletoDeCobrancaStream>();
            // The company is taken from the first entry's EmpresaId and used for the whole batch.
            // Its SalvarBoleto flag, boleto directory and PDF name are then cleared on this object
            // before it is handed to the exporter.
            var empresa = servicoDeEmpresaLocal.ObterPor(boletosMemoryStream.FirstOrDefault().Key.EmpresaId);
            empresa.SalvarBoleto = false;
            empresa.DiretorioParaBoleto = string.Empty;
            empresa.NomeDoPdfDoBoleto = string.Empty;
            var nomeDoPdf = boletosStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosMemoryStream.ToList(), empresa);
            // The saved PDF is read back by the name the exporter returned.
            var arquivo = servicoDeArquivoCobranca.LerArquivo(nomeDoPdf);


            // The response carries the file name, PDF content type and status 200. Its body is
            // written from the file's memory stream when Nancy sends it.
            var response = new GenericFileResponse(nomeDoPdf, Context)
            {
                StatusCode = HttpStatusCode.OK,
                ContentType = "application/pdf",
                Contents = stream => { arquivo.ConteudoMemoryStream.WriteTo(stream); }
            };
            return response;
        }
    }
}
