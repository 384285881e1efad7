/*
 * Describes the Bradesco Pix API layout: code "237_PIX_API" for bank 237 in Brazil, one carteira
 * "PIX" of type "P" and the "PIX_QrCode" boleto format. Its species, remessa-action and
 * document-type dictionaries each hold one entry keyed "PIX".
 * BancoBradescoCobPixApiPropriedadeDaLicenca supplies labels, masks and bank codes and sets the
 * modality to Pix, which the layout's ModalidadeDeBoleto returns.
 */
using System.Collections.Generic;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.PixApi;

public class BancoBradescoCobPixApiLayout : ILayoutDeCobranca, ILayoutBancario
{
    public BancoBradescoCobPixApiLayout()
    {
        PropriedadeDaLicenca = new BancoBradescoCobPixApiPropriedadeDaLicenca();
        // The only carteira; its Codigo "PIX" is what BancoBradescoProcessarPix copies into
        // documents when the account uses this carteira.
        Carteiras = new List<ICarteira>
        {
            new Carteira
            {
                Codigo = "PIX",
                Nome = "Banco Bradesco PIX API - Sem Remessa de Arquivo",
                Tipo = "P",
            },
        };
        FormatosDeBoleto = new List<string>()
        {
            "PIX_QrCode",
        };
    }

    public string CodigoDoLayout => "237_PIX_API";

    public string DescricaoDoLayout => "Banco Bradesco PIX API - Sem Remessa de Arquivo";

    public List<string> CodigosDeBanco => new List<string> { "237" };

    public List<string> Paises => new List<string> { "BR" };

    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

    /// <summary>
    /// Each call builds a new dictionary, so changes a caller makes to it do not reach the layout.
    /// </summary>
    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return new Dictionary<string, string>
        {
            ["PIX"] = "PIX",
        };
    }

    /// <summary>
    /// The single occurrence "00" maps to StatusDeBoletoEnum.NaoAlterar as an int.
    /// </summary>
    public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return new List<OcorrenciaBancaria>
        {
            new OcorrenciaBancaria
            {
                Codigo = "00",
                Descricao = "PIX",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            },
        };
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return new Dictionary<string, string>
        {
            ["PIX"] = "PIX API Registro",
        };
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return new Dictionary<string, string>
        {
            ["PIX"] = "PIX",
        };
    }

    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
    public List<ICarteira> Carteiras { get; }
    /// <summary>
    /// Delegates to the license property, whose get-only value is set to Pix in its constructor, so
    /// this always returns Pix.
    /// </summary>
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}

public class BancoBradescoCobPixApiPropriedadeDaLicenca : IPropriedadeDaLicenca
{
    public BancoBradescoCobPixApiPropriedadeDaLicenca()
    {
        // Every list starts empty and is settable, so no boleto, remessa or retorno layouts are
        // declared here.
        LayoutsDeBoleto = new List<string>();
        LayoutsDeRemessa = new List<string>();
        LayoutsDeRetorno = new List<string>();
        Documentos = new List<KeyValuePair<string, string>>();
        AcoesDaRemessa = new List<KeyValuePair<string, string>>();

        ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
    }

    /// <summary>
    /// The other-information fields are off: the flag is false, the first two labels are generic
    /// and every mask is empty.
    /// </summary>
    public bool TemOutrasInformacoes => false;
    public string OutrasInformacao1Label => "Outras Informaçoes 1";
    public string OutrasInformacao2Label => "Outras Informaçoes 2";
    public string OutrasInformacao1Mascara => "";
    public string OutrasInformacao2Mascara => "";
    public string OutrasInformacao3Label => "";
    public string OutrasInformacao3Mascara => "";

    public List<string> LayoutsDeBoleto { get; set; }

    public List<string> LayoutsDeRemessa { get; set; }

    public List<string> LayoutsDeRetorno { get; set; }

    public List<KeyValuePair<string, string>> Documentos { get; set; }

    public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

    public string AgenciaLabel => "Agência";

    public string ContaLabel => "Conta corrente";

    public string ConvenioLabel => "Código Cedente";

    /// <summary>
    /// Agency and account masks end with a check-digit position after the hyphen; the nosso número
    /// mask has eleven characters and no check digit.
    /// </summary>
    public string AgenciaMascara => "00000-0";

    public string ContaMascara => "0000000-0";

    public string NossoNumeroMascara => "00000000000";

    public string ConvenioMascara => "";

    public string DescricaoDoCedente => "Cedente";

    public string BancoCodigo => "237";

    public string BancoNumero => "237";

    public bool TemSacadorAvalista => false;

    /// <summary>
    /// The beneficiary may be changed and the Pix key is enabled for this layout.
    /// </summary>
    public bool AlterarBeneficiario => true;
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
    public bool HabilitaChavePix => true;
}
