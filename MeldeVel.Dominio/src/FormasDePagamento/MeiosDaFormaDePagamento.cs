namespace MeldeVel.Dominio.FormasDePagamento
{
    /// <summary>
    /// Numbers are fixed and Nenhum is -1, so 0 stands for Cheque and not for "none".
    /// </summary>
    public enum MeiosDaFormaDePagamento
    {
        Nenhum = -1,
        Cheque = 0,
        Transferencia = 1,
        Boleto = 2,
        IsBoleto = Boleto,
        /// <summary>
        /// Any means: the repository does not filter by means.
        /// </summary>
        Todas = -2
    }
}
