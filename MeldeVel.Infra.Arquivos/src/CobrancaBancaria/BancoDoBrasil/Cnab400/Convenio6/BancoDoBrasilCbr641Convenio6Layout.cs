/*
 * Describes a Banco do Brasil CNAB 400 collection layout for six-position agreements. It exposes
 * the layout code, description, bank code "001", country, layout type, accepted wallets and boleto
 * formats, and passes lookups to one shared TabelasDoBancoDoBrasilCnab400 instance. A second class
 * supplies the labels, input masks and fixed flags that describe how agreement data is entered.
 * The layout creates that license-property object in its constructor and forwards
 * ModalidadeDeBoleto to it, so the two objects always report the same modality.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6
{
    /// <summary>
    /// Implements ILayoutDeCobranca. Every member apart from the four lookup methods is either
    /// fixed at construction or returned as a constant.
    /// </summary>
    public class BancoDoBrasilCbr641Convenio6Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// One table instance per layout. The species, actions and occurrence lookups all read from
        /// it.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab400 _tabelasDoBancoDoBrasilCnab400;

        public BancoDoBrasilCbr641Convenio6Layout()
        {
            _tabelasDoBancoDoBrasilCnab400 = new TabelasDoBancoDoBrasilCnab400();
            PropriedadeDaLicenca = new BancoDoBrasilCbr641Convenio6PropriedadeDaLicenca();

            // Every wallet has Tipo "1". Codigo is the value to match and Nome is display text.
            // The list is built once per instance and the property hands out that same list, so a
            // caller that edits it changes this layout's wallets.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira() { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira() { Codigo = "15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira() { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "1" },
                new Carteira() { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira() { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
            };

            // Names of the boleto templates. The list is built once and shared through the
            // get-only property.
            FormatosDeBoleto = new List<string> { "001_Boleto", "001_BoletoLogoBancoRecibo", "001_BoletoComprovanteEntrega", "001_BoletoLogoBancoReciboComPIX", "001_BoletoLogoBancoReciboComPIX_V2" };
        }

        public string CodigoDoLayout
        {
            get { return "001_CBR641_6"; }
        }

        public string DescricaoDoLayout
        {
            get { return "PelnoLor CBR641 - Convênio 6 Posições - Com PIX QrCode"; }
        }

        public List<string> CodigosDeBanco
        {
            // Each read returns a new list, so a caller's changes never carry over to the next
            // read.
            get { return new List<string>() { "001" }; }
        }

        public List<string> Paises
        {
            get { return new List<string>() { "BR" }; }
        }

        public int TipoLayout
        {
            // Converted from the enum with the To<int> extension, so the value follows the number
            // of that enum member.
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoDoBrasilCnab400.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Always NaoDefinido here: the property object sets it in its constructor and it has no
        /// setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;


    }

    /// <summary>
    /// Fixed metadata for this layout's agreement form. Labels and masks are constants, while the
    /// five lists start empty and can be replaced through their setters.
    /// </summary>
    public class BancoDoBrasilCbr641Convenio6PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCbr641Convenio6PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Returns true, so the extra fields below are offered. Only the first has a mask, and the
        /// third has neither a label nor a mask.
        /// </summary>
        public bool TemOutrasInformacoes
        {
            get { return true; }
        }

        public string OutrasInformacao1Label
        {
            get { return "Variação da Carteira"; }
        }

        public string OutrasInformacao2Label
        {
            get { return "Cobrança do Cedente"; }
        }

        public string OutrasInformacao1Mascara
        {
            get { return "000"; }
        }

        public string OutrasInformacao2Mascara
        {
            get { return ""; }
        }

        public string OutrasInformacao3Label
        {
            get { return ""; }
        }

        public string OutrasInformacao3Mascara
        {
            get { return ""; }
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
            get { return "Convênio"; }
        }

        public string AgenciaMascara
        {
            get { return "0000-A"; }
        }

        public string ContaMascara
        {
            get { return "00000000-A"; }
        }

        public string NossoNumeroMascara
        {
            // Five digits for the nosso número and six for the agreement, in line with the
            // six-position agreement of this layout.
            get { return "00000"; }
        }

        public string ConvenioMascara
        {
            get { return "000000"; }
        }

        public string DescricaoDoCedente
        {
            get { return "Cedente"; }
        }

        public string BancoCodigo
        {
            get { return "001"; }
        }

        public string BancoNumero
        {
            get { return "001"; }
        }

        public bool TemSacadorAvalista
        {
            get { return true; }
        }

        public bool AlterarBeneficiario
        {
            get { return true; }
        }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// Always false for this layout.
        /// </summary>
        public bool HabilitaChavePix { get => false; }
    }
}
