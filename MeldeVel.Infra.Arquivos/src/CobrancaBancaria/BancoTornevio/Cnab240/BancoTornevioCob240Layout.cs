/*
 * Supplies the fixed description of the CNAB 240 billing layout for bank 756: identifiers,
 * supported portfolios, boleto format names, code tables, and the labels and input masks shown
 * when an account is set up. BancoTornevioCob240Layout builds everything once in its constructor
 * and hands each table request straight to a TabelasDoBancoTornevio240 instance.
 * BancoTornevioCob240PropriedadeDaLicenca returns constant labels and masks. The layout reads
 * ModalidadeDeBoleto through its license object, so the layout constructor must create that object
 * before the property is read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240
{
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Describes the CNAB 240 billing layout for bank code 756. All code tables come from
    /// TabelasDoBancoTornevio240.
    /// </summary>
    public class BancoTornevioCob240Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout. Every table method on it builds a new collection per call, so
        /// callers can change a returned table without affecting later requests.
        /// </summary>
        private readonly TabelasDoBancoTornevio240 _tabelasBancoTornevio;

        public BancoTornevioCob240Layout()
        {
            _tabelasBancoTornevio = new TabelasDoBancoTornevio240();

            this.PropriedadeDaLicenca = new BancoTornevioCob240PropriedadeDaLicenca();
            // There are two entries per portfolio type. The plain codes and the same codes with a
            // C suffix share Tipo and differ only in Codigo and Nome, so a lookup keyed on Tipo
            // alone cannot tell them apart.
            this.Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "01", Nome = "01  - Simples Com Registro", Tipo = "1" },
                new Carteira { Codigo = "03", Nome = "03  - Garantida Caucionada", Tipo = "3" },
                
                new Carteira { Codigo = "01C", Nome = "01  - Simples Com Registro - Com Nº Convenio Layout 087", Tipo = "1" },
                new Carteira { Codigo = "03C", Nome = "03  - Garantida Caucionada - Com Nº Convenio Layout 087", Tipo = "3" },
                
            };

            // Every format identifier carries the same 756 prefix used in CodigoDoLayout.
            this.FormatosDeBoleto = new List<string> { "756_Boleto", "756_BoletoComprovanteEntrega", "756_BoletoLogoBancoReciboComPIX", "756_BoletoLogoBancoReciboComPIX_V2" };
        }

        public string CodigoDoLayout
        {
            get { return "756_Cnab240"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Banco Tornevio CNAB240"; }
        }

        /// <summary>
        /// A new list is returned on each read, so adding to it changes nothing in the layout.
        /// </summary>
        public List<string> CodigosDeBanco
        {
            get { return new List<string> { "756" }; }
        }

        public List<string> Paises
        {
            get { return new List<string> { "BR" }; }
        }

        public int TipoLayout
        {
            get => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return this._tabelasBancoTornevio.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return this._tabelasBancoTornevio.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return this._tabelasBancoTornevio.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoTornevio.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Always NaoDefinido here. The license object's ModalidadeDeBoleto is get-only and is
        /// assigned only in its constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => this.PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoTornevioCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null. Their setters are public, so a caller can
        /// replace them after construction.
        /// </summary>
        public BancoTornevioCob240PropriedadeDaLicenca()
        {
            this.LayoutsDeBoleto = new List<string>();
            this.LayoutsDeRemessa = new List<string>();
            this.LayoutsDeRetorno = new List<string>();
            this.Documentos = new List<KeyValuePair<string, string>>();
            this.AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Returns true alongside three OutrasInformacao label and mask pairs, whose masks are two,
        /// one and ten zeros long.
        /// </summary>
        public bool TemOutrasInformacoes
        {
            get { return true; }
        }

        public string OutrasInformacao1Label
        {
            get { return "Modalidade"; }
        }

        public string OutrasInformacao2Label
        {
            get { return "Carteira Bancoob"; }
        }

        public string OutrasInformacao1Mascara
        {
            get { return "00"; }
        }

        public string OutrasInformacao2Mascara
        {
            get { return "0"; }
        }

        public string OutrasInformacao3Label
        {
            get { return "N° do Contrato"; }
        }

        public string OutrasInformacao3Mascara
        {
            get { return "0000000000"; }
        }

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel
        {
            get { return "Agência"; }
        }

        public string ContaLabel
        {
            get { return "Conta corrente"; }
        }

        public string ConvenioLabel
        {
            get { return "Código Cliente"; }
        }

        public string AgenciaMascara
        {
            get { return "0000-0"; }
        }

        public string ContaMascara
        {
            get { return "000000000-0"; }
        }

        public string NossoNumeroMascara
        {
            get { return "0000000"; }
        }

        public string ConvenioMascara
        {
            get { return "0000000000"; }
        }

        public string DescricaoDoCedente
        {
            get { return "Cedente"; }
        }

        /// <summary>
        /// Both codes are 756, matching CodigosDeBanco and the prefix of CodigoDoLayout.
        /// </summary>
        public string BancoCodigo => "756";
        public string BancoNumero => "756";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
