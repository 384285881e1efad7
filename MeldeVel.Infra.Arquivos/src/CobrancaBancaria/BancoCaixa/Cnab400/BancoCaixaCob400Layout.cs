/*
 * Describes the Caixa (bank 104) CNAB 400 remittance layout to the rest of the system: its code
 * and description, its bank and country codes, two carteiras, three boleto print formats, and the
 * field labels and masks of its licence properties. The lookup tables for document types, siglas,
 * remittance actions and bank occurrences are not held here. Each of those getters forwards to one
 * TabelasDoBancoCaixaCnab400 instance created in the constructor.
 * BancoCaixaCob400PropriedadeDaLicenca supplies the labels and input masks, and its boleto
 * modality is also exposed through the layout.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400
{
    public class BancoCaixaCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoCaixaCnab400 _tabelasDoBancoCaixa400;
        public BancoCaixaCob400Layout()
        {
            _tabelasDoBancoCaixa400 = new TabelasDoBancoCaixaCnab400();
            PropriedadeDaLicenca = new BancoCaixaCob400PropriedadeDaLicenca();

            // Both carteiras are of type "01", and their codes also become the leading digits of a
            // nosso número generated in BancoCaixaCobProcessarBoleto.
            Carteiras = new List<ICarteira>()
            {
                new Carteira(){ Codigo="11", Nome="11  - SIG Com Registro - Emissão pelo Banco" , Tipo= "01"},
                new Carteira(){ Codigo="14", Nome="14  - SIG Com Registro - Emissão pelo Cedente", Tipo= "01"}
            };

            FormatosDeBoleto= new List<string>() { "104_Boleto", "104_BoletoLogoBancoRecibo", "104_BoletoComprovanteEntrega" };
        }

        public string CodigoDoLayout => "104_Cnab400";
        public string DescricaoDoLayout => "Banco Caixa CNAB400";       
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changes made to a returned
        /// list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "104" };
        public List<string> Paises => new List<string>() { "BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoCaixa400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoCaixa400.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoCaixa400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoCaixa400.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwarded from the licence properties, which set it to NaoDefinido in their constructor
        /// and expose no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoCaixaCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoCaixaCob400PropriedadeDaLicenca()
        {
            // The layout lists start empty and are settable, unlike the fixed labels and masks
            // below.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }


        /// <summary>
        /// No extra information is requested, although labels for the first two slots are still
        /// provided.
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
        public string ConvenioLabel => "Convênio";
        public string AgenciaMascara => "0000";
        /// <summary>
        /// Masks use 0 for each digit position: a four-digit agency, a nine-digit account with a
        /// one-digit check digit and a fifteen-position nosso número. The convênio mask is a
        /// regular expression for six or seven digits.
        /// </summary>
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "000000000000000";
        public string ConvenioMascara => "\\d{6,7}";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "104";
        public string BancoNumero => "104";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
