/*
 * Filter carrying a list of integer document types to match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorTipo : IFiltraDocumentoImpressao
    {
        List<int> Tipos { get; set; }
    }
}
