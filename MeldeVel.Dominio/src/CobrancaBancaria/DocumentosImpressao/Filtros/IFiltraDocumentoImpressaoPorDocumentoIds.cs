/*
 * Filter carrying a settable list of document ids to match print documents against.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorDocumentoIds : IFiltraDocumentoImpressao
    {
        List<int> DocumentoIds { get; set; }
    }
}
