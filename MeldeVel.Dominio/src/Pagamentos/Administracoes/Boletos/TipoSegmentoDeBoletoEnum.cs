namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    /// <summary>
    /// Value 8 is skipped; UsoInternoDoBanco is 9.
    /// </summary>
    public enum TipoSegmentoDeBoletoEnum : int
    {
        NaoDefinido = 0,
        Prefeituras = 1,
        Saneamento = 2,
        EnergiaEletricaGas = 3,
        Telecomunicacoes = 4,
        OrgaosGovernamentais = 5,
        CarnesEAssemelhados = 6,
        MultasDeTransito = 7,
        UsoInternoDoBanco = 9,
        DarfNormal = 10,
        SimplesNacional = 11,
        FGTS = 12,
        INSS = 13,
        TributoSemCodigoDeBarras = 14,
        Nenhum = NaoDefinido,
        Todos = NaoDefinido,
        Generico = NaoDefinido,
        Outros = NaoDefinido,
        Arrecadacao = 15,
        Boleto = 16,
        CNAB400 = 17,
        Concessionaria = 18,
        DAE = 19,
        Empresa = 20,
        // The names the links of tax slips give the segments. The twelve tax forms of 2018 are the
        // carnês' (segment 6): under 5 or 7 they would repeat the forms 2016 links there. The
        // tax-type fields (IB_TipoImposto) list the forms of governmental slips, the segment whose
        // payment takes its form from that field.
        O_MultaDeTransitoPorViolacao = CarnesEAssemelhados,
        Segmento_O = OrgaosGovernamentais,
        seg02Acrescimos = OrgaosGovernamentais,
        DeArrecadacao = Arrecadacao,
        TributosComCodigoDeBarras = Arrecadacao,
        JTituloDeImposto_Iss_Darf_Gps = OrgaosGovernamentais
    }
}
