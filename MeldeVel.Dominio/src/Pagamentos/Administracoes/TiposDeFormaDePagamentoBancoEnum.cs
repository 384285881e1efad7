namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    /// <summary>
    /// Codes are not sequential and the order is not numeric; 44 comes after 48.
    /// </summary>
    public enum TiposDeFormaDePagamentoBancoEnum : int
    {
        /// <summary>
        /// Value 0 marks the absence of a bank payment form.
        /// </summary>
        NaoConfigurada = 0,
        CreditoEmContaCorrenteSalario = 1,
        DocTed = 3,
        CreditoEmContaPoupança = 5,
        CreditoEmContaCorrenteDeMesmaTitularidade = 6,
        OrdemDePagamentoADisposicao = 10,
        TributosComCodigoDeBarras = 11,
        OutrosTributosComCodigoDeBarras = 12,
        TributoDarfNormal = 16,
        TributoGps = 17,
        TributoDarfSimples = 18,
        TributoIptUPrefeituras = 19,
        TributoDarj = 21,
        TributoDareSpIcms = 22,
        TributoDareSpDr = 23,
        TributoDareSpItCmd = 24,
        TributoIpva = 25,
        TributoLicenciamento = 26,
        TributoDpvat = 27,
        LiquidacaoTitulosDoProprioBanco = 30,
        PagamentoDeTitulosDeOutrosBancos = 31,
        TedOutraTitularidade = 41,
        TedMesmaTitularidade = 43,
        /// <summary>
        /// Pix 45 to 48 split by transfer or QR code and by own bank or other bank.
        /// </summary>
        PixTransferenciaProprioBanco = 45,
        PixTransferenciaOutroBanco = 46,
        PixQrCodeProprioBanco = 47,
        PixQrCodeOutroBanco = 48,
        /// <summary>
        /// Declared out of order, with value 44 placed between 48 and 71.
        /// </summary>
        TedParaTransferenciaDeContaInvestimento = 44,
        DepositoJudicialEmContaCorrente = 71,
        DepositoJudicialEmPoupanca = 72,
        TributoGnre = 90,
        TributoGrrf = 91,
        TributoGrde = 92,
        TributoFgtsGfip = 93,
        MultaDeTransito = 98,
        PagamentoConcessionaria = 99,
        AutorizaDebitoEmConta = 100,
        Nenhum = NaoConfigurada,
        Vazio = NaoConfigurada,
        Cliente = CreditoEmContaCorrenteSalario,
        TransferenciaTed = TedOutraTitularidade,
        Boleto = LiquidacaoTitulosDoProprioBanco,
        BoletoMesmoBanco = LiquidacaoTitulosDoProprioBanco,
        BoletoDeTerceiro = PagamentoDeTitulosDeOutrosBancos,
        BoletoOutroBanco = PagamentoDeTitulosDeOutrosBancos,
        PixMesmoBanco = PixTransferenciaProprioBanco,
        PixOutroBanco = PixTransferenciaOutroBanco,
        Outros = PixQrCodeProprioBanco,
        PixStrTransacao = PixQrCodeOutroBanco,
        TributoGareSpIcms = TributoDareSpIcms,
        TributoGareSpDr = TributoDareSpDr,
        TributoGareSpItcmd = TributoDareSpItCmd,
        TransferenciaDOC = DocTed,
        TransferenciaTED = TedOutraTitularidade,
        // The judicial deposit in a current account, which the transfer screen names after the bank
        // that takes it.
        BancoDoBrasil = DepositoJudicialEmContaCorrente,
        PixQrCodeInterno = PixQrCodeProprioBanco,
        PixQrCodeEstatico = PixQrCodeOutroBanco,
        BoletoComCompensacao = PagamentoDeTitulosDeOutrosBancos,
        Tributos = TributosComCodigoDeBarras,
        ArrecadacaoGuia = TributosComCodigoDeBarras,
        ArrecadacaoFGTS = TributoFgtsGfip,
        FGTS = TributoFgtsGfip,
        // The names the links of tax slips give the same forms (the Gps, Ipva, ... forms of a slip;
        // Ds, Dr the DARF Simples and the DARF without bar code; DA_RJ the DARJ; the GARE-SP DR).
        BoletoBancarioMascaraDetran = MultaDeTransito,
        BoletoBancarioMascaraDpvat = TributoDpvat,
        BoletoBancarioMascaraGFip = TributoFgtsGfip,
        BoletoBancarioMascaraGnre = TributoGnre,
        BoletoBancarioMascaraGps = TributoGps,
        BoletoBancarioMascaraIpva = TributoIpva,
        BoletoBancarioMascaraLicenciamento = TributoLicenciamento,
        BoletoBancarioMascaraPrefeituraIptu = TributoIptUPrefeituras,
        OrgaosGovernamentais_PrefeituraIptu = TributoIptUPrefeituras,
        DarfSimples = TributoDarfSimples,
        Ds = TributoDarfSimples,
        Dr = TributoDarfNormal,
        TributosDA_RJ = TributoDarj,
        GareSp_Icms = TributoDareSpIcms,
        GareSp_ItCmd = TributoDareSpItCmd,
        GareSp_LicenciamentoVeiculoComFrotaSeguranca = TributoDareSpDr,
        // State and GRADE tax slips: the GNRE (state taxes) and GRDE forms.
        BoletoTributosEstadual = TributoGnre,
        BoletoTributosGRADE = TributoGrde,
        // Municipal tax slips: the next of the 90s tax-guide codes, not the IPTU form (19), which
        // as the lowest code linked to a plain boleto would be picked for every boleto paid.
        BoletoTributosMunicipal = 94
    }
}
