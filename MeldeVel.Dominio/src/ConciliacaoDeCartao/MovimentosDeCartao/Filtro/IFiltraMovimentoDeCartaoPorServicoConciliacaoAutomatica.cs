/*
 * A movement filter variant that carries a ProcessoConciliacaoServicoEnum value, either
 * NaoInformado or ServicoConciliacaoAutomatica.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica : IFiltraMovimentoDeCartao
    {
        ProcessoConciliacaoServicoEnum ProcessoConciliacaoServicoEnum { get; set; }
    }
}
