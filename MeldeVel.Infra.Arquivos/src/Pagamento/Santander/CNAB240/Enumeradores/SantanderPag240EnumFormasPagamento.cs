/*
 * Payment-form codes; a member without a value follows the one before it, so gaps appear only
 * where a value is set explicitly.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Enumeradores
{
    /// <summary>
    /// Registro Detalhe > campo [Forma de pagamento	c 18 071 a 072]  
    /// </summary>
    public enum SantanderPag240EnumFormasPagamento
    {
        CreditoEmContaCorrenteDoProprioBanco =01,
        ChequePagamentoAdministrativo,
        TransferenciasOutrosBancosTedDoc,
        CreditoEmContaPoupanca =05,
        OrdemDePagamento=10,
        PagamentoDeConcessionariasETributosComBarras,
        DarfNormal = 16,
        /// <summary>
        /// Gps and DarfSimples follow 16 and become 17 and 18.
        /// </summary>
        Gps,
        DarfSimples,
        GareIcmsSp=22,
        /// <summary>
        /// GareSpDr and GareSpItcmd follow 22 and become 23 and 24.
        /// </summary>
        GareSpDr,
        GareSpItcmd,
        LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco=30,
        LiquidacaoDeTitulosDeOutrosBancos,
        PixTransferencia= 45,
        PixQrCode= 47
    }
}
