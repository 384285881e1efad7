namespace MeldeVel.Dominio.FormasDePagamento
{
    /// <summary>
    /// Numbers are fixed; 0 means outgoing payment and -1 means none.
    /// </summary>
    public enum TiposDaFormaDePagamento
    {
        /// <summary>
        /// SAP treats this type as Default/None
        /// </summary>
        Nenhum = -1,
        /// <summary>
        /// SAP treats this type as Outgoing Payment
        /// </summary>
        Pagamento = 0,
        /// <summary>
        /// SAP treats this type as Incoming Payment
        /// </summary>
        Recebimento = 1,
        // Names the receivables screens use for incoming methods (type "I").
        Receita = Recebimento,
        EntradaDeDinheiro = Recebimento,
        Recibo = Recebimento,
        Financeiro = Recebimento,
        IsAutomatica = Recebimento
    }
}
