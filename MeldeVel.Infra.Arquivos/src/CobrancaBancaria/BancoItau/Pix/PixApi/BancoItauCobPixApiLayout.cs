/*
 * Describes the Itau Pix API layout coded "341_PIX_API", whose description says it works without a
 * remessa file. Its carteira, boleto format, species and license values match the 750 layout. It
 * differs in one occurrence and one remessa action. The matching RemessaBancoItauCobPixApi throws
 * on any attempt to build a file. The license class holds the same labels, masks and flags as the
 * 750 one, so a change to one may need mirroring in the other.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.PixApi
{
    public class BancoItauCobPixApiLayout : ILayoutDeCobranca, ILayoutBancario
    {
        public BancoItauCobPixApiLayout()
        {
            PropriedadeDaLicenca = new BancoItauCobPixApiPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    // Uses the same carteira code "PIX" as the 750 layout, so the carteira code
                    // alone does not tell the two layouts apart; CodigoDoLayout does.
                    Codigo = "PIX",
                    Nome = "Banco Itau PIX API - Sem Remessa de Arquivo",
                    Tipo = "P"
                }
            };

            FormatosDeBoleto = new List<string>()
            {
                "PIX_QrCode"
            };
        }

        /// <summary>
        /// This code is what separates this layout from the 750 layout, since both list bank "341"
        /// and the same carteira and format.
        /// </summary>
        public string CodigoDoLayout => "341_PIX_API";
        public string DescricaoDoLayout => "Banco Itau PIX API - Sem Remessa de Arquivo";
        public List<string> CodigosDeBanco => new List<string>() { "341" };
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// Reports the remessa layout type even though no remessa file is produced for it.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"PIX","PIX"}
            };
            return retorno;
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            // Only code "00" is defined, and it maps to NaoAlterar, so a matching return
            // occurrence leaves the boleto status unchanged.
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria{ Codigo = "00", Descricao = "PIX", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() }
            };
        }
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            // The single action is keyed "PIX", not a two-digit number as in the 750 layout's
            // action codes.
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"PIX", "PIX API Registro"}
            };
            return retorno;
        }
        public Dictionary<string, string> ObterEspecieDocumento() => ObterSiglaEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    /// <summary>
    /// Holds the same values as BancoItauCobPix750PropriedadeDaLicenca and fixes the modality to
    /// Pix.
    /// </summary>
    public class BancoItauCobPixApiPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCobPixApiPropriedadeDaLicenca()
        {
            // Lists start empty rather than null and can be replaced through their setters.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
        }
        public bool TemOutrasInformacoes => false;
        public string OutrasInformacao1Label => " ";
        public string OutrasInformacao2Label => " ";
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
        public string ConvenioLabel => "Convênio";
        /// <summary>
        /// Agency mask of four digits; account mask of five digits, a hyphen and a check digit.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// HabilitaChavePix is false for this layout too.
        /// </summary>
        public bool HabilitaChavePix => false;
    }
}
