/*
 * Supplies fixed labels, input masks and flags for Bradesco automatic-debit accounts, plus lists
 * of layouts, documents and remittance actions that start empty.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC
{
    public class BancoBradescoCobCnab400DebitoCcPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoBradescoCobCnab400DebitoCcPropriedadeDaLicenca()
        {
            // The lists start empty rather than null. Their public setters let callers replace
            // them, so a consumer cannot count on the constructor's instances still being there.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this value stays fixed for the object's
            // lifetime.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        /// <summary>
        /// The first two extra-information slots get their own labels. Slot 2 has mask "0", while
        /// slots 1 and 3 have empty masks.
        /// </summary>
        public string OutrasInformacao1Label => "Razão da Conta-Corrente";
        public string OutrasInformacao2Label => "Aviso de Débito Automático";
        public string OutrasInformacao1Mascara => "";
        public string OutrasInformacao2Mascara => "0";
        public string OutrasInformacao3Label => "Outra informações 3";
        public string OutrasInformacao3Mascara => "";
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Código Cedente";
        public string AgenciaMascara => "00000-0";
        public string ContaMascara => "0000000-0";
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// Both bank identifiers are "237", which matches the single entry in the layout's
        /// CodigosDeBanco.
        /// </summary>
        public string BancoCodigo => "237";
        public string BancoNumero => "237";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
