/*
 * Caixa's CNAB240 payment-form codes. Most share their numbers with EnumFormaDePagamento, while
 * 50, 71 and 99 appear only here.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240;
public enum EnumFormaPagamentoCaixa
{
    CreditoEmContaCorrente = 1,
    ChequePagamentoAdministrativo = 2,
    Doc = 3,
    CreditoEmContaPoupanca = 5,
    OpDisposicao = 10,
    PagamentoDeContasETributosComCodigoDeBarras = 11,
    TributoDarfNormal = 16,
    TributoGps = 17,
    LiquidacaoDeTitulosDoProprioBanco = 30,
    LiquidacaoDeTitulosDeOutrosBancos = 31,
    Ted = 41,
    PixQrCodeDinamico = 47,
    DebitoEmContaCorrenteRecebimento = 50,
    PagamentoGuiaDepositoJudicial = 71,
    PagamentoConsessionarias = 99
}
