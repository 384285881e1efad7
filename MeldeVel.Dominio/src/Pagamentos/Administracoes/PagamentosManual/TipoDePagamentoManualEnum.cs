using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual
{

    /// <summary>
    /// Enumerador que Indica o Tipo de Pagamento Manual: Cheque, Transferência, Dinheiro.
    /// </summary>
    public enum TipoDePagamentoManualEnum
    {
        /// <summary>
        /// Simboliza um tipo de pagamento manual Indefinido.
        /// </summary>
        [Description("Não Definido")]
        NaoDefinido = 0,

        /// <summary>
        /// Simboliza um tipo de pagamento manual de cheque.
        /// </summary>
        [Description("Cheque")]
        Cheque = 1,

        /// <summary>
        /// Simboliza um tipo de pagamento manual de transferência.
        /// </summary>
        [Description("Transferência")]
        Transferencia = 2,

        /// <summary>
        /// Simboliza um tipo de pagamento manual de dinheiro.
        /// </summary>
        [Description("Dinheiro")]
        Dinheiro = 3,
    }
}
