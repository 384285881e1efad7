/*
 * Payment-form codes; a member without a value takes the previous value plus one, so
 * ChequePagamentoAdministrativo is 2 and PagamentoConcessionariaETributosComBarras is 11.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores
{
    public enum HsbcEmumFormaDePagamento
    {
        CreditoEmContaCorrenteDoProprioBanco=1,
        ChequePagamentoAdministrativo,
        TransferenciasOutrosBancos=3,
        CreditoEmContaPoupanca=5,
        OrdemDePagamento=10,
        PagamentoConcessionariaETributosComBarras,
        PagamentoDarfDocumentoArrecadacaoNacional=16,
        LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco=30,
        /// <summary>
        /// This member and the next two take 31, 32 and 33, which leaves PagamentoDeGps free to be
        /// set at 34.
        /// </summary>
        LiquidacaoDeTitulosDeOutrosBancos,
        LiquidacaoTituloNotaFiscal,
        LiquidacaoParcelaCobrancaNaoRegistrada,
        PagamentoDeGps=34
    }
}
