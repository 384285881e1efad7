/*
 * Supplies bank 637's labels, masks and flags for the CNAB400 layout, which the layout class
 * exposes and the boleto processor reads. Its lists start empty and can be replaced.
 * ModalidadeDeBoleto has no setter, so it stays NaoDefinido.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400 {
    internal class BancoIxmevikCob400PropriedadeDaLicenca : IPropriedadeDaLicenca {
        public BancoIxmevikCob400PropriedadeDaLicenca () {
            LayoutsDeBoleto = new List<string> ();
            LayoutsDeRemessa = new List<string> ();
            LayoutsDeRetorno = new List<string> ();

            Documentos = new List<KeyValuePair<string, string>> ();
            AcoesDaRemessa = new List<KeyValuePair<string, string>> ();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        /// <summary>
        /// The processor reads OutrasInformacoes1 as a wallet override and pads it to three
        /// characters, whatever this mask holds.
        /// </summary>
        public string OutrasInformacao1Label => "Carteira";

        public string OutrasInformacao2Label => "Código da Moeda";

        public string OutrasInformacao1Mascara => "0";

        public string OutrasInformacao2Mascara => "0";

        public string OutrasInformacao3Label => "Número de Operação";

        /// <summary>
        /// The length of this mask, without symbols, sets the seven-character account segment of
        /// the barcode free field.
        /// </summary>
        public string OutrasInformacao3Mascara => "0000000";
        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Convênio / Código Empresa";

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        /// <summary>
        /// The twelve characters of this mask set how much of a newly generated nosso número is
        /// stored as the account's last number.
        /// </summary>
        public string NossoNumeroMascara => "000000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "637";

        public string BancoNumero => BancoCodigo;

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
