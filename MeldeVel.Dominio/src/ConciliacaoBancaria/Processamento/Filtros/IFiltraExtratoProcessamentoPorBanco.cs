/*
 * Filters processing runs by a settable bank code string.
 */
namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamentoPorBanco : IFiltraExtratoProcessamento
    {
        string BancoCodigo { get; set; }
    }
}
