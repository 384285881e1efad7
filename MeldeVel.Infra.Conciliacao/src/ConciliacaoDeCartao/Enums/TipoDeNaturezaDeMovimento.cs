namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums
{
    /// <summary>
    /// Nature of a card movement as stored in the one-character Natureza column (SAP's DebCred):
    /// D for debit, C for credit.
    /// </summary>
    public static class TipoDeNaturezaDeMovimento
    {
        public const string NATUREZA_DEBITO = "D";
        public const string NATUREZA_CREDITO = "C";
    }
}
