/*
 * ApiBoletoV2 serves the module's slip routes over three injected services. Reads build a
 * FiltroBoletoCobranca with paging or look slips up by id. Changes call the slip service and then
 * read the slip again. Generation checks the document type, the company and the document before
 * generating. Every failure is reported by throwing a plain Exception with a Portuguese message,
 * and the caller turns that into a response. The id lookup is the shared final step of the status,
 * cancel and due-date calls, so all of them fail the same way on an unknown id.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Service.Servicos.Api.Models;
using Nancy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Service.Servicos.Api.v2
{
    /// <summary>Reads slips for the v2 cobrança API.</summary>
    public interface IApiGetBoleto
    {
        List<BoletoDeCobranca> ObterPor(int empresaId, string situacao, string incluirBoletosNaoGerados, string tipoDeExibicao, string tipoDeOrdenacao, int limite, int pagina);
        List<BoletoDeCobranca> ObterPor(int empresaId, object cardCode, string situacao, string incluirBoletosNaoGerados, string tipoDeExibicao, int limite, int pagina);
        List<BoletoDeCobranca> ObterPorIds(DynamicDictionary query);
        BoletoDeCobranca ObterPorId(int id, EmpresaLocal empresa);
        StatusDeBoletoEnum ObterStatusDoBoletoPor(int id);
    }

    /// <summary>Changes slips for the v2 cobrança API.</summary>
    public interface IApiPatchBoleto
    {
        BoletoDeCobranca CancelarPor(int id);
        AlteracaoDeVencimentoResponse AlterarDataDeVencimentoDoBoletoPor(int id, DateTime novaDataDeVencimento);
    }

    /// <summary>Generates the slip of a document for the v2 cobrança API.</summary>
    public interface IApiGerarBoleto
    {
        BoletoDeCobranca Processar(dynamic parameters, string registrarBaixa, string faturarNota);
    }

    /// <summary>
    /// Holds a list, but the due-date change here always puts exactly one slip in it, the one read
    /// again after the change.
    /// </summary>
    public class AlteracaoDeVencimentoResponse
    {
        public List<BoletoDeCobranca> BoletosCobrancas { get; set; }
    }

    public class EmpresaResponsePage
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string CodigoCNPJ { get; set; }
    }

    /// <summary>
    /// The v2 cobrança API's slip layer over 010's services. The query switches situacao, tipoDeExibicao and
    /// incluirBoletosNaoGerados are taken but not interpreted: nothing in the code says what they select.
    /// </summary>
    public class ApiBoletoV2 : IApiGetBoleto, IApiPatchBoleto, IApiGerarBoleto
    {
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;

        public ApiBoletoV2(IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca, IServicoDeEmpresaLocal servicoDeEmpresaLocal, IServicoDeDocumentoImpressao servicoDeDocumentoImpressao)
        {
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
        }

        public List<BoletoDeCobranca> ObterPor(int empresaId, string situacao, string incluirBoletosNaoGerados, string tipoDeExibicao, string tipoDeOrdenacao, int limite, int pagina)
        {
            // Passes the ordering but no partner code.
            return ObterPor(empresaId, null, limite, pagina, tipoDeOrdenacao);
        }

        public List<BoletoDeCobranca> ObterPor(int empresaId, object cardCode, string situacao, string incluirBoletosNaoGerados, string tipoDeExibicao, int limite, int pagina)
        {
            // cardCode may be any object: 42 becomes "42", and null leaves the partner filter
            // null. No ordering is passed.
            return ObterPor(empresaId, cardCode?.ToString(), limite, pagina, null);
        }

        /// <summary>
        /// Shared by both public overloads. Paging skips (pagina - 1) * limite rows: limite 20 with
        /// pagina 3 skips 40, while pagina 0 or 1, or limite 0, skips none.
        /// </summary>
        private List<BoletoDeCobranca> ObterPor(int empresaId, string cardCode, int limite, int pagina, string tipoDeOrdenacao)
        {
            var filtro = new FiltroBoletoCobranca
            {
                EmpresaIds = new List<int> { empresaId },
                ParceiroCodigo = cardCode,
                LimitarLinha = limite,
                PularLinhas = limite > 0 && pagina > 1 ? (pagina - 1) * limite : 0
            };
            // Only the exact text "D" selects descending; "d" or anything else leaves the filter's
            // default order.
            if (tipoDeOrdenacao == "D")
                filtro.TipoOrdenacao = TipoOrdenacaoEnum.Decrescente;
            return _servicoDeBoletoDeCobranca.ObterPor(filtro);
        }

        /// <summary>The ids come comma-separated in the query key "ids".</summary>
        public List<BoletoDeCobranca> ObterPorIds(DynamicDictionary query)
        {
            string ids = query["ids"];
            // "3, 7,,12" gives 3, 7 and 12, because entries are trimmed and empty ones dropped; a
            // non-numeric entry makes Convert.ToInt32 throw.
            var boletoIds = (ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => Convert.ToInt32(i.Trim())).ToList();
            // A missing or empty key returns an empty list without calling the service.
            return boletoIds.Any() ? _servicoDeBoletoDeCobranca.ObterPor(boletoIds) : new List<BoletoDeCobranca>();
        }

        /// <summary>With a company, a slip of another company is not found.</summary>
        public BoletoDeCobranca ObterPorId(int id, EmpresaLocal empresa)
        {
            var boleto = _servicoDeBoletoDeCobranca.ObterPor(id);
            // A null company skips the ownership check, and a slip of company 2 asked for with
            // company 3 gets the same message as a missing slip.
            if (boleto == null || (empresa != null && boleto.EmpresaId != empresa.Codigo))
                throw new Exception("Boleto de ID [" + id + "] não encontrado");
            return boleto;
        }

        public StatusDeBoletoEnum ObterStatusDoBoletoPor(int id)
        {
            return ObterPorId(id, null).StatusEnum;
        }

        public BoletoDeCobranca CancelarPor(int id)
        {
            var mensagem = string.Empty;
            // The service reports its reason through mensagem, and on false that text becomes the
            // exception message.
            if (!_servicoDeBoletoDeCobranca.CancelaBoletoPelaApi(id, ref mensagem))
                throw new Exception(mensagem);
            // Read again so the answer shows the stored state after the change; if the slip can no
            // longer be found, this throws.
            return ObterPorId(id, null);
        }

        public AlteracaoDeVencimentoResponse AlterarDataDeVencimentoDoBoletoPor(int id, DateTime novaDataDeVencimento)
        {
            var mensagem = string.Empty;
            if (!_servicoDeBoletoDeCobranca.AtualizarVencimentoBoletoPelaApi(id, novaDataDeVencimento, ref mensagem))
                throw new Exception(mensagem);
            return new AlteracaoDeVencimentoResponse { BoletosCobrancas = new List<BoletoDeCobranca> { ObterPorId(id, null) } };
        }

        /// <summary>
        /// Generates the slip of the route's document (codigoDaEmpresa, tipoDeDocumento, numeroDaNota); a document no
        /// longer open for slips is refused. registrarBaixa and faturarNota are not interpreted here (the module
        /// answers by faturarNota).
        /// </summary>
        public BoletoDeCobranca Processar(dynamic parameters, string registrarBaixa, string faturarNota)
        {
            // The route values are dynamic and are converted to the request's property types at
            // run time; a value that can't convert throws.
            var request = new GerarBoletoRequest
            {
                EmpresaId = parameters.codigoDaEmpresa,
                TipoDeDocumento = parameters.tipoDeDocumento,
                NumeroDaNota = parameters.numeroDaNota
            };
            // A zero TipoDeObjeto is taken as an unknown document type and refused before any
            // lookup.
            if (request.TipoDeObjeto == 0)
                throw new Exception($"Tipo de Documento [{request.TipoDeDocumento}] inválido!");
            var empresa = _servicoDeEmpresaLocal.ObterPor(request.EmpresaId);
            if (empresa == null)
                throw new Exception($"Empresa [{request.EmpresaId}], não cadastrada");
            var documento = ApiCobrancaV2.ObterDocumentoImpressao(request, empresa, _servicoDeDocumentoImpressao);
            // Null covers both a missing document and one not open for slip generation; the
            // message names the document and the company.
            if (documento == null)
                throw new Exception($"A documento [{request.NumeroDaNota}] do tipo [{request.TipoDeDocumento}] não encontrado ou não disponível para geração de boleto, na empresa [{empresa.Codigo}-{empresa.NomeDaEmpresa}]");
            var documentos = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresa, new List<DocumentoImpressao> { documento }, true);
            // Item1 holds the generated slips and Item2 the errors. Only the first slip is
            // returned, and the errors are reported, joined with "; ", only when no slip was
            // generated.
            var resultado = _servicoDeBoletoDeCobranca.GerarBoleto(documentos, empresa);
            var boleto = resultado.Item1.FirstOrDefault();
            if (boleto == null)
                throw new Exception($"Nenhum boleto gerado para o documento [{request.NumeroDaNota}]. " + string.Join("; ", resultado.Item2.Select(e => e.MensagemErro)));
            return boleto;
        }
    }
}
