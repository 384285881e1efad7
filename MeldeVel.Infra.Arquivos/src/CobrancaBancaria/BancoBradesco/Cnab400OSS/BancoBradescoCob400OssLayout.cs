/*
 * Describes one CNAB400 collection remittance layout to the rest of the system. The fixed
 * identifiers, bank code 237, country, wallets and boleto formats are defined here. The
 * document-species, occurrence and remittance-action tables are passed through from the single
 * TabelasDoBancoBradescoCob400Oss instance created in the constructor. Every field the properties
 * and Obter methods depend on is assigned in the constructor, so callers may use them in any order
 * once the object exists.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using Layouts = MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS
{
    public class BancoBradescoCob400OssLayout : ILayoutDeCobranca, Layouts.ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400Oss _tabelasDoBancoBradesco;

        public BancoBradescoCob400OssLayout()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400Oss();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Each wallet code is a two-digit string and each carries Tipo "1". Codes 19 and 28
            // share the same Nome, so a wallet must be found by Codigo, not by name.
            Carteiras = new System.Collections.Generic.List<ICarteira>
            {
                new Carteira{Codigo="01",Nome="Carteira 01", Tipo="1"},
                new Carteira{Codigo="02",Nome="Carteira 02", Tipo="1"},
                new Carteira{Codigo="04",Nome="Cobrança Carteira 04", Tipo="1"},                
                new Carteira{Codigo="09",Nome="Cobrança Registrada", Tipo="1"}, 
                new Carteira{Codigo="12",Nome="Cobrança Carteira 12", Tipo="1"},
                new Carteira{Codigo="19",Nome="Carteira Com Registro", Tipo="1"}, 
                new Carteira{Codigo="26",Nome="Cobrança Carteira 26", Tipo="1"},
                new Carteira{Codigo="28",Nome="Carteira Com Registro", Tipo="1"}, 

            };
            // The list is created once here, and the property returns this same instance on every
            // read.
            FormatosDeBoleto = new System.Collections.Generic.List<string>
            {
               "237_Boleto",
               "237_BoletoComprovanteEntrega",
               "237_BoletoLogoBancoRecibo"
            };
        }

        //
        // Especificações do codigo unico do layout de cobrança
        //
        public string CodigoDoLayout
        {
            get { return "237_Cnab400OSS"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Banco O.S. Securitizadora como Correspondente Bradesco CNAB400"; }
        }

        public System.Collections.Generic.List<string> CodigosDeBanco
        {
            // A new list is built on every read, so a caller that adds to it changes nothing here.
            // Paises works the same way.
            get { return new System.Collections.Generic.List<string> { "237" }; }
        }

        public System.Collections.Generic.List<string> Paises
        {
            get { return new System.Collections.Generic.List<string> { "BR" }; }
        }

        public int TipoLayout
        {
            // Converted from the generic layout enum, so the number matches whatever value
            // LayoutCobrancaRemessa has there.
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }
        }

        public System.Collections.Generic.Dictionary<string,string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public System.Collections.Generic.List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        public System.Collections.Generic.List<string> FormatosDeBoleto { get; private set; }

        public System.Collections.Generic.Dictionary<string,string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }

        public System.Collections.Generic.Dictionary<string,string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; private set; }
        public System.Collections.Generic.List<ICarteira> Carteiras { get; private set; }

        /// <summary>
        /// Forwarded to the license object assigned in the constructor; the layout keeps no
        /// modality of its own.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => this.PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
