/*
 * Payment-form codes, every one set explicitly. There is no 0 member, so an unset value matches no
 * name, and TED is split between 41 and 43.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public enum EnumFormaPagamentoTornevio
    {
        CreditoEmContaCorrente = 01,
        Doc = 03,
        CreditoEmContaPoupanca = 05,
        OrdemDePagamento = 10,
        PagamentoDeContasETributosComCodigoDeBarras = 11,
        TributoDarfNormal = 16,
        TributoGps = 17,
        TributoDarfSimples = 18,
        LiquidacaoDeTitulosDoProprioBanco = 30,
        LiquidacaoDeTitulosDeOutrosBancos = 31,
        Ted = 41,
        TedMesmaTitularidade = 43
    }
}
