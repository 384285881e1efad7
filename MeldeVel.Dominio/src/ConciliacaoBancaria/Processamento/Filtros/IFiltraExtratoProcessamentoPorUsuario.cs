/*
 * Filters processing runs by a settable UsuarioProcesso string.
 */
namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamentoPorUsuario : IFiltraExtratoProcessamento
    {
        string UsuarioProcesso { get; set; }
    }
}
