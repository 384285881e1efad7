/*
 * Filter carrying a list of model codes as strings, not integer ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorModeloCodigos : IFiltraDocumentoImpressao
    {
        List<string> ModeloCodigos { get; set; }
    }
}
