namespace MeldeVel.Infra.Arquivos.Layouts
{
    /// <summary>
    /// Indica o tipo do layout de remessa o tipo do layout pagamento 
    /// deve ser feito de forma extrato indicando como prioritario 
    /// para retorno
    /// </summary>
    public enum EnumTipoLayoutGenerico
    {
        /// <summary>
        /// Each value is written as a number, so keep these exact numbers. Combined kinds such as
        /// 3, 8, 11 and 14 are separate values, not flag combinations.
        /// </summary>
        LayoutRemessa = 1,
        LayoutRetorno = 2,
        LayoutRemessaERetorno = 3,
        LayoutDda = 4,
        LayoutExtrato = 5,
        LayoutCobrancaRemessa = 6,
        LayoutCobrancaRetorno = 7,
        LayoutCobrancaRemessaERetorno = 8,
        LayoutCobrancaDebitoCcRemessa = 9,
        LayoutCobrancaDebitoCcRetorno = 10,
        LayoutCobrancaDebitoCcRemessaERetorno = 11,
        LayoutChequeRemessa = 12,
        LayoutChequeRetorno = 13,
        LayoutChequeRemessaERetorno = 14,
        /// <summary>
        /// 90 and 99 are set apart from the sequential range. LayoutTodos stands for every kind.
        /// </summary>
        LayoutAdminCreditoRemessaERetorno = 90,
        LayoutTodos = 99,
        ProtocoloRemessaRetorno = 100,
        Remessa_Banco = 101,
        Remessa_Gerencial = 102,
        Custom = 103,
        RetornoCnab240AutorizadoIpte = 104,
        Remessa = LayoutRemessa,
        Retorno = LayoutRetorno,
        Dda = LayoutDda
    }
}
