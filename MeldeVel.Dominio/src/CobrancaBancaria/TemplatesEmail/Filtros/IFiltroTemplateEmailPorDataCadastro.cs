using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroTemplateEmailPorDataCadastro : IFiltroTemplateEmail, IFiltroPorPeriodo
    {
    }
}
