using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraDocumentoImpressaoPorDataDoLancamento : IFiltraDocumentoImpressao, IFiltroPorPeriodo
    {
    }
}
