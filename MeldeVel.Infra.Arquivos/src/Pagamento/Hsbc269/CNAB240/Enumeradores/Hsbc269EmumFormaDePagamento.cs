/*
 * Payment-form codes, all set explicitly; leading zeros such as 01 and 03 are ordinary integer
 * literals in C#, so the values are 1 and 3.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores
{
    public enum Hsbc269EmumFormaDePagamento
    {
        CreditoEmContaCorrenteDoProprioBanco = 01,
        TransferenciasOutrosBancos = 03,
        PagamentoDeContasETributosComCodigoDeBarras = 11,
        PagamentoDarfDoNormalSemCodigoDeBarras = 16,
        GpsSemCodigoDeBarras = 17,
        LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco = 30,
        LiquidacaoDeTitulosDeOutrosBancos = 31,
        TedOutraTitularidade = 41,
        TedMesmaTitularidade = 43
    }
}
