namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.Enumeradores
{
    /// <summary>
    /// Launch form codes written by number. The declaration order is not numeric.
    /// </summary>
    public enum EnumFormaDeLancamentoInter
    {
        /// <summary>
        /// 1 Crédito em Conta Corrente
        /// </summary>
        CreditoEmContaCorrente = 1,

        /// <summary>
        /// 5 Crédito em Conta Poupança
        /// </summary>
        CreditoEmContaPoupanca = 5,

        /// <summary>
        /// 3 TED
        /// </summary>
        Ted = 3,

        /// <summary>
        /// 11 Pagamento de Contas e Tributos com Código de Barras
        /// </summary>
        PagamentoContasETributosComCodigoDeBarras = 11,

        /// <summary>
        /// 30 Liquidação de Título do Próprio Banco
        /// </summary>
        LiquidacaoTituloProprioBanco = 30,

        /// <summary>
        /// 31 Liquidação de Título de Outro Banco
        /// </summary>
        LiquidacaoTituloOutrosBanco = 31,

        /// <summary>
        /// PIX Transferência entre contas do mesmo CNPJ
        /// </summary>
        TransferenciaPix = 45,

        /// <summary>
        /// PIX QR Code
        /// </summary>
        PixQrCode = 47,

        /// <summary>
        /// PAGAMENTO ISS - LCP 157 no Proprio Banco
        /// </summary>
        PAGAMENTO_ISS_LCP_157_PROPRIO_BANCO = 80,

        /// <summary>
        /// PAGAMENTO ISS - LCP 157 em Outros Bancos
        /// </summary>
        PAGAMENTO_ISS_LCP_157_OUTROS_BANCOS = 81
    }
}
