/*
 * Declares installment reads and updates across documents. Reads go by company plus an array of
 * document ids, optionally with one installment id or with named user fields. One call updates due
 * dates in bulk, and another checks whether an installment is paid or closed.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public interface ITodasAsParcelasDosDocumentosDoSap
    {
        List<ParcelaDoDocumentoDoSap> ObterTodasPor(IEmpresaLocal empresaLocal, IdDoDocumento[] idsDeDocumento);

        ParcelaDoDocumentoDoSap ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento[] idsDeDocumento, int parcelaId);

        ParcelaDoDocumentoDoSap ObterComCampoDeUsuario(IEmpresaLocal empresaLocal, IdDoDocumento idDodocumento, int parcelaId,  params string[] camposDeUsuario);
        /// <summary>
        /// Returns a list of `DocumentoOuParcela`. The optional flag, false by default, governs
        /// whether documents with errors are returned.
        /// </summary>
        List<DocumentoOuParcela> AtualizarVencimentoDasParcelas(EmpresaLocal empresaLocal, List<DocumentoOuParcela> listaDeDocumentoOuParcelaParaAtualizar, bool retornaDocumentoComErros = false);
        bool EhParcelaPagaOuFechada(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId);
        /// <summary>
        /// Takes document ids and installment ids as two separate lists. The company is an optional
        /// database-name string, not a company object.
        /// </summary>
        List<ParcelaDoDocumentoDoSap> ObterPorComCampoDeUsuario(List<IdDoDocumento> idsDeDocumento,
            List<int> parcelasIds, string[] camposDeUsuario, string companyDb = null);
    }
}
