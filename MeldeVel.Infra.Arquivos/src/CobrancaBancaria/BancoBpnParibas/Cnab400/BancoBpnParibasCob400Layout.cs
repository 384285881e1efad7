/*
 * Describes the CNAB400 remittance layout for bank 752. It gives the bank's identity codes, a
 * single wallet "21" and the boleto format name. The document-species, remittance-action and
 * bank-occurrence lookups are all passed to one tables object built in the constructor. A
 * companion license-properties class supplies the labels and digit masks that the boleto processor
 * reads when it sizes the agency and the nosso número. The layout's ModalidadeDeBoleto only
 * forwards that object's value.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    public class BancoBpnParibasCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor and shared by all four lookup methods, so each call
        /// reads the same tables instance.
        /// </summary>
        private readonly TabelasDoBancoBpnParibasCob400 _tabelasDoBancoBpnParibas;
        public BancoBpnParibasCob400Layout()
        {
            _tabelasDoBancoBpnParibas = new TabelasDoBancoBpnParibasCob400();
            this.PropriedadeDaLicenca = new BancoBpnParibasCobPropriedadeDaLicenca();
            // Only one wallet is offered; the processor copies its code into each document and
            // uses it, padded to 2 digits, in the nosso número check digit.
            this.Carteiras = new List<ICarteira>() { new Carteira { Codigo = "21", Nome = "Carteira 21 - Com Registro", Tipo = "1" } };            
            this.FormatosDeBoleto = new List<string> { "752_Boleto" };
        }

        public string CodigoDoLayout => "752_Cnab400";
        public string DescricaoDoLayout => "Banco BNP Paribas CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises are expression-bodied, so every read builds a new list and
        /// changes made to a returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "752" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
       
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBpnParibas.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBpnParibas.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBpnParibas.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBpnParibas.ObterEspeciesDeDocumentos();

        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards the license object's value, which that object's constructor sets to NaoDefinido
        /// and which has no setter to change it later.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoBpnParibasCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoBpnParibasCobPropriedadeDaLicenca()
        {
            // All lists start empty rather than null, so callers can enumerate them without null
            // checks.
            this.LayoutsDeBoleto = new List<string>();
            this.LayoutsDeRemessa = new List<string>();
            this.LayoutsDeRetorno = new List<string>();
            this.Documentos = new List<KeyValuePair<string, string>>();
            this.AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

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
        /// The processor counts this mask's digits (4) to pad and cut the agency in the barcode
        /// free field.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "0000000-0";
        /// <summary>
        /// Eleven digits: the processor uses this length to cut the stored last nosso número and to
        /// split the printed one into number and check digit.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "000000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "752";
        public string BancoNumero => "752";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
