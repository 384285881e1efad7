namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    /// <summary>
    /// "A" is used both here and in TipoDeAceleracaoRalnodex, so the field being read decides which
    /// meaning applies.
    /// </summary>
    public static class TipoDeAntecipacaoRalnodex
    {
        public const string ANTECIPACAO_RALNODEX = "A";
        public const string ANTECIPACAO_BANCO = "C";
    }
}
