/*
 * A TemplateEmail filter parameterised by a single Inativo flag.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros
{
    public interface IFiltroTempleteEmailPorInativo : IFiltroTemplateEmail
    {
        bool Inativo { get; set; }
    }
}
