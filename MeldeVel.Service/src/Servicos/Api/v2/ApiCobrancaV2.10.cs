/*
 * Exposes a read-only HTTP API under /api/v2/cobranca that returns bank-slip (boleto) and company
 * data as JSON. A module-wide Before hook checks the user's authentication before any route runs.
 * Each boleto route follows the same steps: it resolves the company from the request, loads the
 * company's boletos through one of its query methods, and copies each domain record into a Boleto
 * response object. The list is then wrapped in an object with sucesso = true and dados. The
 * empresas route lists every company and does not depend on a company code in the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Infra.Logger;
using MeldeVel.Service.Infra.Seguranca;
using Nancy;
using Nancy.Responses;

namespace MeldeVel.Service.Servicos.Api.v2;

public partial class ApiCobrancaV2 : NancyModule
{
    /// <summary>
    /// Every route registered below is relative to the module path passed to the base constructor,
    /// so "boletos" answers at /api/v2/cobranca/boletos.
    /// </summary>
    public ApiCobrancaV2() : base("/api/v2/cobranca")
    {
        // Nancy runs Before hooks ahead of every route in this module, and a non-null response
        // from the hook ends the request before the route body runs, so the authentication check
        // also covers rota-teste and empresas.
        Before += contexto => RequisicoesHelper.VerificarAutenticacaoDeUsuario(contexto, Response);

        Get("rota-teste", _ =>
        {
            // Fixed values with no data access; calling this route shows only that the module is
            // reachable and that the Before hook let the request through.
            var aplicacao = new
            {
                Id = 187,
                Nome = "APLICACAO MeldeVel",
                CodigoDaFilial = 1,
                CodigoDoCliente = 1,
                versao = 2
            };

            return Response.AsJson(aplicacao);
        });

        // Returns the company's non-cancelled boletos whose due date falls within the
        // DataInicial–DataFinal query range.
        Get("boletos", parametros =>
        {
            // The company comes from the request through this helper rather than from a route
            // segment; every boleto route resolves it the same way before querying.
            int codigoDaEmpresa = ProcuraCodigoDaEmpresaNaRequesicao();
            EmpresaLocal empresaLocal = ServicoDeEmpresaLocal.BuscarPorCodigo(codigoDaEmpresa);

            // Both bounds come from the query string as-is, so any time part sent by the client
            // takes part in the comparisons below.
            DateTime dataInicial = Convert.ToDateTime(Request.Query["DataInicial"]);
            DateTime dataFinal = Convert.ToDateTime(Request.Query["DataFinal"]);

            Log.Information($"GET /api/v2/cobranca/boletos/ + {parametros.id}");
            var boletosRetorno = new List<Boleto>();

            // The date filter runs after ObterBoletosNaoCancelados and is inclusive at both ends,
            // so a due date equal to either bound is kept. If DataInicial is later than DataFinal,
            // no boleto passes both Where clauses and dados is an empty list.
            empresaLocal
                .ObterBoletosNaoCancelados()
                .Where(c => c.DataVencimento >= dataInicial)
                .Where(c => c.DataVencimento <= dataFinal)
                .ToList()
                .ForEach(boleto =>
                {
                    // The same field-by-field mapping is repeated in every boleto route of this
                    // module, so a change to the Boleto response shape has to be made in each
                    // copy. Enum fields are sent both as raw ids (SituacaoId, StatusId) and as
                    // description text through GetDescription.
                    var novoBoleto = new Boleto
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

                    boletosRetorno.Add(novoBoleto);
                });

            // The response is always wrapped with sucesso = true. An empty result still returns
            // this shape, with dados as an empty list.
            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = boletosRetorno
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });

        // Open boletos for the period; unlike the boletos route, the date range and the third
        // argument go straight into the company query instead of being applied here with Where.
        Get("boletos/receber", parametros =>
        {
            int codigoDaEmpresa = ProcuraCodigoDaEmpresaNaRequesicao();
            EmpresaLocal empresaLocal = ServicoDeEmpresaLocal.BuscarPorCodigo(codigoDaEmpresa);

            DateTime dataInicial = Convert.ToDateTime(Request.Query["DataInicial"]);
            DateTime dataFinal = Convert.ToDateTime(Request.Query["DataFinal"]);

            Log.Information($"GET /api/v2/cobranca/boletos/receber + {parametros.id}");
            var boletosRetorno = new List<Boleto>();

            // ToList materializes the query result because ForEach is a List<T> method and is not
            // available on the sequence itself.
            empresaLocal
                .ObterBoletosAbertosPorPeriodo(dataInicial, dataFinal, 5000)
                .ToList()
                .ForEach(boleto =>
                {
                    var novoBoleto = new Boleto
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

                    boletosRetorno.Add(novoBoleto);
                });

            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = boletosRetorno
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });

        // Paid boletos for the period, minus any whose Status is Baixado.
        Get("boletos/pagos", parametros =>
        {
            int codigoDaEmpresa = ProcuraCodigoDaEmpresaNaRequesicao();
            EmpresaLocal empresaLocal = ServicoDeEmpresaLocal.BuscarPorCodigo(codigoDaEmpresa);

            DateTime dataInicial = Convert.ToDateTime(Request.Query["DataInicial"]);
            DateTime dataFinal = Convert.ToDateTime(Request.Query["DataFinal"]);

            Log.Information($"GET /api/v2/cobranca/boletos/pagos + {parametros.id}");
            var boletosRetorno = new List<Boleto>();

            // The first ToList materializes the period query, so the Baixado exclusion runs in
            // memory over that list. The second ToList is needed to call ForEach on the filtered
            // sequence.
            empresaLocal
                .ObterBoletosPagosPeriodo(dataInicial, dataFinal)
                .ToList()
                .Where(boleto => boleto.Status != Status.Baixado)
                .ToList()
                .ForEach(boleto =>
                {
                    var novoBoleto = new Boleto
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

                    boletosRetorno.Add(novoBoleto);
                });

            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = boletosRetorno
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });

        // Lists every company returned by BuscarTudo. It reads no query parameters and no company
        // code from the request.
        Get("empresas", _ =>
        {
            Log.Information($"GET /api/v2/cobranca/empresas");
            var listaDeEmpresas = new List<Empresa>();
            var empresas = ServicoDeEmpresaLocal.BuscarTudo();
            empresas.ToList().ForEach(c =>
            {
                // Only the code, database, name and branch code are exposed; the code is sent as
                // Id, which is the value the empresas/{id} routes carry in the path.
                var empresa = new Empresa { Id = c.Codigo, BancoDeDados = c.BancoDeDados, NomeDaEmpresa = c.NomeDaEmpresa, CodigoDaFilial = c.CodigoDaFilial };
                listaDeEmpresas.Add(empresa);
            });
            
            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = listaDeEmpresas
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });

        // Returns every boleto attached to the company, with no date or status filtering, so the
        // response grows with the company's full boleto history.
        Get("empresas/{id}/boletos", parametros =>
        {
            // The company queried here is the one resolved from the request by the helper; the
            // {id} path value is used only in the log line below.
            int codigoDaEmpresa = ProcuraCodigoDaEmpresaNaRequesicao();
            EmpresaLocal empresaLocal = ServicoDeEmpresaLocal.BuscarPorCodigo(codigoDaEmpresa);

            Log.Information($"GET /api/v2/cobranca/empresas/{parametros.id}/boletos");
            var boletosRetorno = new List<Boleto>();
        
            // BoletosDeCobranca is copied with ToList before mapping, so ForEach works on a
            // List<T> and can run on that collection's current contents.
            empresaLocal.BoletosDeCobranca.ToList().ForEach(boleto =>
            {
                var novoBoleto = new Boleto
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

                boletosRetorno.Add(novoBoleto);
            });
        
            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = boletosRetorno
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });

        // Looks up the company's boletos that match the {numero} path segment. The result is a
        // list, so no match gives an empty dados and several matches are all returned.
        Get("empresas/{id}/boletos/{numero}", parametros =>
        {
            int codigoDaEmpresa = ProcuraCodigoDaEmpresaNaRequesicao();
            EmpresaLocal empresaLocal = ServicoDeEmpresaLocal.BuscarPorCodigo(codigoDaEmpresa);

            // Both path values are taken from Nancy's dynamic parameters and assigned to typed
            // locals. The assignment converts id to int and numero to string, and these are the
            // typed values the validation call below receives.
            int idDaEmpresa = parametros.id;
            string numeroDoBoleto = parametros.numero;

            // Validation takes the path id and number and runs before the number query. The
            // company lookup above has already happened by then, so it runs even for a request
            // that validation then rejects.
            ValidarRequisicaoParaConsultaDeBoletoPorId(idDaEmpresa, numeroDoBoleto);
            var boletosRetorno = new List<Boleto>();

            // The query uses the company resolved from the request, while the path id only feeds
            // validation, so the number is searched within that resolved company's boletos.
            empresaLocal
                .ObterBoletosPorNumero(numeroDoBoleto)
                .ToList()
                .ForEach(boleto =>
                {
                    var novoBoleto = new Boleto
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

                    boletosRetorno.Add(novoBoleto);
                });

            // Same envelope as the other routes: sucesso = true with dados holding the mapped
            // boletos, even when no boleto had the requested number.
            var GrupoDeRespostaDaRequisicao = new
            {
                sucesso = true,
                dados = boletosRetorno
            };

            return Response.AsJson(GrupoDeRespostaDaRequisicao);
        });
    }
}
