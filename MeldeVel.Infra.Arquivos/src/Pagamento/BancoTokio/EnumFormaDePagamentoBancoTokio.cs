namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio
{
    /// <summary>
    /// Form codes written by number. They share values with the other banks' forms but are a
    /// separate type.
    /// </summary>
    public enum EnumFormaDePagamentoBancoTokio
    {
        /// <summary>
        /// (C/Corrente) E/F REG. D. TED
        /// </summary>
        CreditoEmContaCorrente = 1,

        /// <summary>
        /// (CPA) E/F REG. C e D. TED
        /// </summary>
        ChequePagamentoAdministrativo = 2,

        /// <summary>
        /// (DOC-TED) E/F REG. C e D. TED
        /// </summary>
        DocTed = 3,

        /// <summary>
        /// (C/SALÁRIO) E/F REG. C e D. TED
        /// </summary>
        CartaoSalario = 4,

        /// <summary>
        /// (C/.POUP) E/F REG. D. TED
        /// </summary>
        CreditoEmContaPoupanca = 5,

        /// <summary>
        /// (O.DISP) E/F REG. D.TED
        /// </summary>
        OpDisposicao = 10,

        /// <summary>
        /// (CV) Concessionária Convênio E/F REG. D. TED
        /// </summary>
        PagamentoDeContasETributosComCodigoDeBarras = 11,

        /// <summary>
        /// (DARF N) Darf Normal REG. C. TED
        /// </summary>
        TributoDarfNormal = 16,

        /// <summary>
        /// (GPS) GPS REG. C. TED
        /// </summary>
        TributoGps = 17,

        /// <summary>
        /// (DARF S) Darf Simples REG. C. TED
        /// </summary>
        TributoDarfSimples = 18,

        /// <summary>
        /// (IPTU) IPTU Prefeituras REG. D. TED
        /// </summary>
        TributoIptuPrefeituras = 19,

        /// <summary>
        /// (AUTENT) Pagamento c/Aut. REG. D e C. TED
        /// </summary>
        PagamentoComAutenticacao = 20,

        /// <summary>
        /// (DARJ - Tributos com código de barras) Tributos com Cód. de Barras REG. C. TED
        /// </summary>
        TributoDarj = 21,

        /// <summary>
        /// (GARE SP - ICMS) GARE ICMS REG. C. TED
        /// </summary>
        TributoGareSpIcms = 22,

        /// <summary>
        /// (GARE SP - DR) GARE DR REG. C. TED
        /// </summary>
        TributoGareSpDr = 23,

        /// <summary>
        /// (GARE SP - ITCMD) GARE ITCMD REG. C. TED
        /// </summary>
        TributoGareSpItcmd = 24,

        /// <summary>
        /// (IPVA) IPVA REG. C. TED
        /// </summary>
        TributoIpva = 25,

        /// <summary>
        /// (LICENC) Licenciamento REG. C. TED
        /// </summary>
        TributoLicenciamento = 26,

        /// <summary>
        /// (DPVAT) DPVAT REG. D e C. TED
        /// </summary>
        TributoDpvat = 27,

        /// <summary>
        /// (C/AUTENTIC.) E/F REG. D. TED
        /// </summary>
        LiquidacaoTituloProprioBanco = 30,

        /// <summary>
        /// (PGTO T) E/F REG. C e D. TED
        /// </summary>
        PagamentoDeTitulosDeOutrosBancos = 31,

        /// <summary>
        /// (Extrato de C.C - 40) S/F REG. H. TED
        /// </summary>
        ExtratoDeContaCorrente = 40,

        /// <summary>
        /// TED Outra Titularidade (Crédito em CC de outro banco)
        /// </summary>
        TedOutraTitularidade = 41,

        /// <summary>
        /// TED Mesma Titularidade (Apenas Bradesco para Bradesco)
        /// </summary>
        TedMesmaTitularidade = 43,

        /// <summary>
        /// TED para transferência entre contas do mesmo cliente em bancos diferentes
        /// </summary>
        TedParaTransferenciaDeConta = 44,

        /// <summary>
        /// (Débito em Conta Corrente - 50) Débito em Conta Corrente REG. D. TED
        /// </summary>
        DebitoEmContaCorrente = 50,

        /// <summary>
        /// (Extrato de C.C - 70) S/F REG. H. TED
        /// </summary>
        ExtratoParaGestaoDeCaixa = 70,

        /// <summary>
        /// (Depósitos Judiciais em C.C - 71) S/F REG. H. TED
        /// </summary>
        DepositoJudicialEmContaCorrente = 71,

        /// <summary>
        /// (Depósitos Judiciais em Poupança - 72) S/F REG. H. TED
        /// </summary>
        DepositoJudicialEmPoupanca = 72,

        /// <summary>
        /// (Extrato de Investimentos - 73) S/F REG. H. TED
        /// </summary>
        ExtratoDeContaInvestimento = 73,

        /// <summary>
        /// (CONTINGÊNCIA RALNODEX) EMISSAO CARTAO SALARIO
        /// </summary>
        CadastroDeFavorecidos = 99
    }
}
