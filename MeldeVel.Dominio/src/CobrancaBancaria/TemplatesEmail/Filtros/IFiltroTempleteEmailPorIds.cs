/*
 * A TemplateEmail filter parameterised by a settable list of template ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros
{
    public interface IFiltroTempleteEmailPorIds : IFiltroTemplateEmail
    {
        List<int> TemplateIds { get; set; }
    }
}
