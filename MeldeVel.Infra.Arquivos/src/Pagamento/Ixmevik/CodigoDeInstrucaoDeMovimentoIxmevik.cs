namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik
{
    public static class CodigoDeInstrucaoDeMovimentoIxmevik
    {
        /// <summary>
        /// Only inclusion ("00") and exclusion ("99") exist for Ixmevik.
        /// </summary>
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string ExclusaoDeMovimento = "99";
    }
}
