/*
 * Service contract for documents to print. It reads one document by id, type and optional
 * installment, or lists them through a filter object in plain, Lcm and open-Lcm variants. It then
 * expands them into documents or installments, or fetches the batch due for a service process.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao
{
    public interface IServicoDeDocumentoImpressao
    {
        int BoletoAgrupadoParcelaId { get; }
        DocumentoImpressao ObterPor(IEmpresaLocal empresaLocal, int documentoId, int documentoTipo, int parcelaId = 0);
        List<DocumentoImpressao> ObterPor(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao);
        List<DocumentoImpressao> ObterPorLcm(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao);
        List<DocumentoImpressao> ObterPorLcmEmAberto(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao);
        List<DocumentoOuParcela> ObterDocumentosOuParcela(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao, bool exibirParcelas = false);
        /// <summary>
        /// chamadoPeloServico defaults to true and limiteRegistro to 0, so a caller that is not the
        /// service has to pass false explicitly.
        /// </summary>
        List<DocumentoOuParcela> ObterDocumentosParaProcesso(EmpresaLocal empresaLocal, ProcessoDoServicoEnum processoDoServicoEnum, bool chamadoPeloServico = true, int limiteRegistro = 0);
    }
}
