/*
 * Filter carrying a list of branch ids, unlike the single-branch custody filter.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorFilial : IFiltraDocumentoImpressao
    {
        List<int> FilialIds { get; set; }
    }
}
