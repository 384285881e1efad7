/*
 * Boleto filter contract that holds a list of NFS-e number strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorNumerosNfse : IFiltraBoletoCobranca
    {
        List<string> NumerosNfse { get; set; }
    }
}
