/*
 * Payment-form codes where most members take the previous value plus one, and an explicit value
 * starts each run. Inserting or reordering a member inside a run shifts the codes of every member
 * after it, up to the next explicit value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores
{
    public enum EnumFormaDePagamentoTribanco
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
        /// same numbers that EnumTributoTribanco uses.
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
        TedParaTransferenciaDeConta,
        /// <summary>
        /// Pinned at 50; unlike the Sicredi list, no member here takes 45.
        /// </summary>
        DebitoEmContaCorrente = 50,
        ExtratoParaGestaoDeCaixa = 70,
        DepositoJudicialEmContaCorrente,
        DepositoJudicialEmPoupanca,
        ExtratoDeContaInvestimento,
        CadastroDeFavorecidos = 99
    }
}
