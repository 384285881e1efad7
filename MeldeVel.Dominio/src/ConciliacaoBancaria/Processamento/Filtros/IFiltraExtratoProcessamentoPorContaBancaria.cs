/*
 * Filters processing runs by a settable bank account string.
 */
namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamentoPorContaBancaria : IFiltraExtratoProcessamento
    {
        string ContaBancaria { get; set; }
    }
}
