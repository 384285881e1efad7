/*
 * Payment-form codes where most members take the previous value plus one, and an explicit value
 * starts each run. Inserting or reordering a member inside a run silently shifts the codes of
 * every member after it, up to the next explicit value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    public enum EnumFormaDePagamentoSicredi
    {
        CreditoEmContaCorrente = 01,
        ChequePagamentoAdministrativo,
        DocTed = 03,
        CartaoSalario,
        CreditoEmContaPoupanca =05,
        OpDisposicao =10,
        PagamentoDeContasETributosComCodigoDeBarras,
        TributoDarfNormal = 16,
        /// <summary>
        /// This run counts on from 16: TributoGps is 17 and so on up to TributoDpvat at 27, the
        /// same numbers that EnumTributoSicredi uses.
        /// </summary>
        TributoGps,
        TributoDarfSimples,
        TributoIptuPrefeituras,
        PagamentoComAutenticacao,
        TributoDarj,
        TributoGareSpIcms,
        TributoGareSpDr,
        TributoGareSpItcmd,
        TributoIpva,
        TributoLicenciamento,
        TributoDpvat,
        LiquidacaoTituloProprioBanco = 30,
        PagamentoDeTitulosDeOutrosBancos,
        ExtratoDeContaCorrente = 40,
        TedOutraTitularidade,
        TedMesmaTitularidade = 43,
        /// <summary>
        /// Follows 43, so it is 44, just before the explicit PixTransferencia at 45.
        /// </summary>
        TedParaTransferenciaDeConta,
        PixTransferencia= 45,
        DebitoEmContaCorrente = 50,
        ExtratoParaGestaoDeCaixa = 70,
        DepositoJudicialEmContaCorrente,
        DepositoJudicialEmPoupanca,
        ExtratoDeContaInvestimento,
        CadastroDeFavorecidos = 99
    }
}
