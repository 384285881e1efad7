using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraExtratoProcessamentoPorDataCriacao : IFiltraExtratoProcessamento, IFiltroPorPeriodo
    {
    }
}
