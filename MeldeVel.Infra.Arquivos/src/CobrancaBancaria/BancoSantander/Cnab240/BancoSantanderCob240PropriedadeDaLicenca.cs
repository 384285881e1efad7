/*
 * Supplies the fixed labels and input masks shown when a Santander CNAB240 license is configured:
 * agency, checking account, agreement code, nosso número and two extra information fields. Every
 * property except the five lists and ModalidadeDeBoleto is a constant expression body.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public class BancoSantanderCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoSantanderCob240PropriedadeDaLicenca()
        {
            // The lists start empty rather than null, and their public setters let callers replace
            // them after construction.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The getter-only property is assigned only here, so every instance stays NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Two extra information fields are enabled, while the third label and mask are empty
        /// strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Codigo de Transmissão";

        public string OutrasInformacao2Label => "Modalidade da Carteira";

        /// <summary>
        /// The transmission code mask has 15 positions and the wallet modality mask below has 3.
        /// </summary>
        public string OutrasInformacao1Mascara => "000000000000000";

        public string OutrasInformacao2Mascara => "000";

        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "PSK (Código do Cliente)";

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        public string NossoNumeroMascara => "000000000000";

        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// BancoCodigo and BancoNumero both return the same three-digit code that the layout lists
        /// in CodigosDeBanco.
        /// </summary>
        public string BancoCodigo => "033";

        public string BancoNumero => "033";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => true;
    }
}
