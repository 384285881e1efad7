/*
 * Pairs a numeric card movement status code with its description.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao
{
    public class StatusDoMovimentoDeCartao
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
