/*
 * Boleto filter contract that holds a list of integer situation ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorSituacaoIds : IFiltraBoletoCobranca
    {
        List<int> SituacaoIds { get; set; }
    }
}
