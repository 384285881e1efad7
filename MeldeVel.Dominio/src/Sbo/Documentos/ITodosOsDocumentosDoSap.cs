/*
 * Declares document reads and status updates. Documents are read by id, by filter objects, or with
 * named user fields. Some updates mark a DANFE as printed, a boleto as saved, as generated, or as
 * failed, and one updates the status of the DANFE, boleto and XML together. Other members check
 * whether a document is closed or update its attachment.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodosOsDocumentosDoSap
    {
        /// <summary>
        /// With no ids and no filters, a call matches both `params` overloads equally and does not
        /// compile, so callers pass at least one argument.
        /// </summary>
        List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa,params IdDoDocumento[] idsDocumento);
        List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa, params IFiltroDocumentoSap[] filtros);
        DocumentoDoSap ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, IdDoDocumento idDodocumento, params string[] camposDeUsuario);
        List<DocumentoDoSap> ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, List<IdDoDocumento> idsDodocumento, params string[] camposDeUsuario);
        /// <summary>
        /// These two single-document reads take the concrete `EmpresaLocal` and return one
        /// `DocumentoDoSap`, not a list.
        /// </summary>
        DocumentoDoSap ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento);
        DocumentoDoSap ObterPorDiApi(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento);
        /// <summary>
        /// There are single and batch versions: a single `IdDoDocumento` goes here, while lists go
        /// to the batch methods below.
        /// </summary>
        void AtualizarComoDanfeImpresso(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento);
        void AtualizarNotaComoBoletoSalvoNoDisco(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
        void AtualizarComoDanfeImpressoEmLote(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento);
        void AtualizarStatusDanfeBoletoXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela);
        void AtualizarComoBoletoGeradoPeloServico(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento);
        bool EhDocumentoFechado(IEmpresaLocal empresaLocal,IdDoDocumento idDoDocumento);
        void AtualizarComoErroGeracaoBoleto(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela);
        void AtualizarAnexo(DocumentoDoSap documentoDoSap);
    }
}
