/*
 * Declares lookups of ParcelaDocumentoComBoleto by document id and type, either singly or in
 * lists.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodasAsParcelaDocumentoComBoleto
    {
        List<ParcelaDocumentoComBoleto> ObterPor(int documentoId, int tipoDocumento);
        /// <summary>
        /// The id and type lists are separate arguments; the signature does not pair them by index.
        /// </summary>
        List<ParcelaDocumentoComBoleto> ObterPor(List<int> documentoIds, List<int> tiposDocumento);
    }
}
