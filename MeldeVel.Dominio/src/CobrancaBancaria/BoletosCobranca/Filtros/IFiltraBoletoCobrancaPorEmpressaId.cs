/*
 * Boleto filter contract that holds a list of integer company ids to match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorEmpressaId : IFiltraBoletoCobranca
    {
        List<int> EmpresaIds { get; set; }
    }
}
