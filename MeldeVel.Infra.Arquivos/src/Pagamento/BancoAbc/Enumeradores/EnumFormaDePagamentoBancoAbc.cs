namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    /// <summary>
    /// The numeric value is written as the payment form code, so keep the explicit numbers. The
    /// gaps are codes not offered here.
    /// </summary>
    public enum EnumFormaDePagamentoBancoAbc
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
        /// Concessionaria com código de barra
        /// </summary>
        PagamentoConcessionaria = 13,

        /// <summary>
        /// (T/CB) E/F REG. C e D. TED
        /// </summary>
        PagamentoTributosComCodigoDeBarras = 19,

        /// <summary>
        /// (C/AUTENTIC.) E/F REG. D. TED
        /// </summary>
        LiquidacaoTituloProprioBanco = 30,

        /// <summary>
        /// (PGTO T) E/F REG. C e D. TED
        /// </summary>
        PagamentoDeTitulosDeOutrosBancos = 31,

        /// <summary>
        /// (NOTA-FIS) E/F REG. C e D. TED
        /// </summary>
        NotaFiscal = 32,

        /// <summary>
        /// TED Outra Titularidade (Crédito em CC de outro banco)
        /// </summary>
        TedOutraTitularidade = 41,

        /// <summary>
        /// TED Mesma Titularidade (Apenas ABC para ABC)
        /// </summary>
        TedMesmaTitularidade = 43,

        /// <summary>
        /// PIX Transferência (Incluído a partir da versão 7)
        /// </summary>
        PixTransferencia = 45,

        /// <summary>
        /// Pagamento PIX QR Code (Incluído a partir da versão 150.1_22)
        /// </summary>
        PixQrCode = 47
    }
}
