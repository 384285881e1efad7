/*
 * Boleto filter contract that holds a list of integer status ids, kept apart from SituacaoIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorStatus : IFiltraBoletoCobranca
    {
        List<int> StatusIds { get; set; }
    }
}
