/*
 * Describes the Itau Pix layout coded "341_COB_PIX" for the charging module. It offers one
 * carteira, "PIX", and one boleto format, "PIX_QrCode". It maps the bank's return occurrence codes
 * to boleto statuses and lists the remessa actions. The companion license-properties class
 * supplies the account field labels and masks and fixes the modality to Pix. The layout's
 * ModalidadeDeBoleto reads through to that object, so both must be changed together.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750
{
    public class BancoItauCobPix750Layout : ILayoutDeCobranca, ILayoutBancario
    {
        public BancoItauCobPix750Layout()
        {
            // Must be set before ModalidadeDeBoleto is read, since that property forwards to this
            // object.
            PropriedadeDaLicenca = new BancoItauCobPix750PropriedadeDaLicenca();
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    // Carteira code "PIX" is the value BancoItauProcessarPix copies into each
                    // document's Carteira when this account's carteira is used.
                    Codigo = "PIX",
                    Nome = "Banco Itau PIX 750",
                    Tipo = "P"
                }
            };

            FormatosDeBoleto = new List<string>()
            {
                "PIX_QrCode"
            };
        }

        public string CodigoDoLayout => "341_COB_PIX";
        public string DescricaoDoLayout => "Banco Itau PIX 750";
        /// <summary>
        /// Each read builds a new list, so a caller that changes it does not alter the layout.
        /// "341" matches BancoCodigo and BancoNumero in the license class.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "341" };
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// Marked as a remessa-type layout through the generic enum's integer value.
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
            // Each occurrence code maps to a status. Both alteration codes map to NaoAlterar, so
            // they leave the boleto status as it is. Recebimento ("06") maps to Baixado. Codes
            // "09" to "12" all map to Cancelado. Descriptions carry trailing spaces so most reach
            // the width of the longest one. Codes "01", "07" and "08" are not listed.
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria{ Codigo = "02", Descricao = "EMISSÃO CONFIRMADA                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "03", Descricao = "EMISSÃO REJEITADA                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "04", Descricao = "ALTERAÇÃO CONFIRMADA                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "05", Descricao = "ALTERAÇÃO REJEITADA                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "06", Descricao = "RECEBIMENTO                                    ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "09", Descricao = "CANCELAMENTO CONFIRMADO                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "10", Descricao = "CANCELAMENTO AUTOMATICO                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "11", Descricao = "CANCELAMENTO POR PORTABILIDADE OU REIVINDICAÇÃO", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "12", Descricao = "EXPIRAÇÃO                                      ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() }
            };
        }
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Action codes "01", "02" and "04"; there is no "03". A new dictionary is built on each
        /// call.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"01", "Gerar QrCode - Registro"},
                {"02", "Excluir QrCode - Remoção"},
                {"04", "Alteração de Dados"}
            };
            return retorno;
        }
        /// <summary>
        /// Gives the same single "PIX" species as ObterSiglaEspeciesDeDocumentos.
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento() => ObterSiglaEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Always Pix here, because the license class sets it in its constructor and exposes no
        /// setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    /// <summary>
    /// Supplies the field labels, masks and flags for an account that uses this layout.
    /// </summary>
    public class BancoItauCobPix750PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCobPix750PropriedadeDaLicenca()
        {
            // All lists start empty rather than null, so readers can enumerate them without
            // checks; their setters allow replacement later.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
        }
        public bool TemOutrasInformacoes => false;
        /// <summary>
        /// The extra-information labels are a single space while the masks are empty strings;
        /// TemOutrasInformacoes is false, so these fields are not offered.
        /// </summary>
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
        /// Masks are digit placeholders: a four-digit agency and an account of five digits plus a
        /// check digit after a hyphen.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => false;
        /// <summary>
        /// Allows the beneficiary to be changed while the sacador avalista field is turned off.
        /// </summary>
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// HabilitaChavePix is false even though the modality is Pix.
        /// </summary>
        public bool HabilitaChavePix => false;
    }
}
