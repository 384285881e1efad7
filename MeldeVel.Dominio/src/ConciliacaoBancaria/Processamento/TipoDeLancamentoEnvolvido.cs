namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    /// <summary>
    /// Entry types of a statement line (ExtratoProcessamentoLinha.TipoDeLancamento, stored as int)
    /// the processing screen tests. Multiplo, an entry split over several counter-accounts, is the
    /// one type whose counter-account may be edited; it follows the last value of
    /// ExtratoTipoLancamentoEnum.
    /// </summary>
    public static class TipoDeLancamentoEnvolvido
    {
        public const int Multiplo = 8;
    }
}
