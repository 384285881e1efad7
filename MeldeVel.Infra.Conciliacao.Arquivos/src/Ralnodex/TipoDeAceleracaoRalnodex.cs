/*
 * Single-letter codes: "A" for acceleration, "R" for resale.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    public static class TipoDeAceleracaoRalnodex
    {
        public const string ACELERACAO = "A";
        public const string REVENDA = "R";
    }
}
