/*
 * Filter carrying a list of partner codes, the list form of the single-partner filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorParceiroCodigos : IFiltraDocumentoImpressao
    {
        List<string> ParceirosCodigos { get; set; }
    }
}
