/*
 * Filter carrying a list of integer serial numbers, the list form of the string serial filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorNumerosSerial : IFiltraDocumentoImpressao
    {
        List<int> NumerosSerial { get; set; }
    }
}
