/*
 * Read-only persistence contract for documents to print, scoped by local company. The list reads
 * take an array of filter objects, each contributing its own predicate.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao
{
    public interface ITodosOsDocumentoImpressao
    {
        /// <summary>
        /// parcelaId is optional and defaults to 0.
        /// </summary>
        DocumentoImpressao ObterPor(
            IEmpresaLocal empresaLocal,
            int documentoId,
            int documentoTipo,
            int parcelaId = 0);

        List<DocumentoImpressao> ObterPor(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros);

        List<DocumentoImpressao> ObterPorLcm(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros);

        List<DocumentoImpressao> ObterPorLcmEmAberto(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros);
    }
}
