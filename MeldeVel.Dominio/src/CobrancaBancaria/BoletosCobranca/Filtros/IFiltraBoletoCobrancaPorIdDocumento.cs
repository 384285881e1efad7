/*
 * Boleto filter contract taking a list of IdDoDocumento values, a type from the Sbo documents
 * namespace.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorIdDocumento : IFiltraBoletoCobranca
    {
        List<IdDoDocumento> IdsDoDocumento { get; set; }
    }
}
