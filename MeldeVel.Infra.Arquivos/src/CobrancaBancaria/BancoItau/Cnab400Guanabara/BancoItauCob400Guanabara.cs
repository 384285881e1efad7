/*
 * Describes a CNAB 400 collection layout for bank code 341 through a correspondent bank, as a
 * lookup object for the rest of the program. The constructor creates a tables helper, the license
 * properties, the wallet list and the boleto format names. The Obter methods pass straight through
 * to the tables helper. ModalidadeDeBoleto reads from the license properties, and these are set to
 * NaoDefinido when they are built. The layout keeps no other state, and its lists are created once
 * per instance.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara
{
    /// <summary>
    /// CodigosDeBanco and Paises build a new list on every read, so changes made to a returned list
    /// are lost. FormatosDeBoleto and Carteiras return the same list each time, so a change made by
    /// one caller is seen by every other caller of this instance.
    /// </summary>
    public class BancoItauCob400LayoutGuanabara : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Holds the tables that every Obter method reads. Callers get whatever collections the
        /// helper returns.
        /// </summary>
        private readonly TabelasDoBancoItauCob400Guanabara _tabelasBancoItauCob400Guanabara;

        public BancoItauCob400LayoutGuanabara()
        {
            _tabelasBancoItauCob400Guanabara = new TabelasDoBancoItauCob400Guanabara();
            // This object is built here and has no setter, so ModalidadeDeBoleto on this layout
            // always reports NaoDefinido.
            PropriedadeDaLicenca = new BancoItauCob400PropriedadeDaLicencaGuanabara();
            // The four wallet codes have three digits, the same width as the Carteira field of the
            // return records. Each one uses type "I".
            Carteiras = new List<ICarteira>()
            {
                new Carteira() { Codigo ="011", Nome ="Banco Guanabara como Correspondente ITAU - DESCONTO", Tipo="I" },
                new Carteira() { Codigo ="021", Nome ="Banco Guanabara como Correspondente ITAU - COBRANÇA SIMPLES", Tipo="I" },
                new Carteira() { Codigo ="041", Nome ="Banco Guanabara como Correspondente ITAU - COBRANÇA VINCULADA", Tipo="I" },
                new Carteira() { Codigo ="109", Nome ="Banco Guanabara como Correspondente ITAU - COBRANÇA DIRETA", Tipo="I" }
            };

            // Only the names are listed here. Each one is a string key that the boleto rendering
            // code must know.
            FormatosDeBoleto = new List<string>()
                                      {
                                          "341_Boleto",
                                          "341_BoletoComprovanteEntrega",
                                          "341_BoletoLogoBancoRecibo"
                                      };
        }
        /// <summary>
        /// CÓDIGO DO LAYOUT, QUE ESTA SENDO IMPLEMENTADO
        /// </summary>
        public string CodigoDoLayout => "341_CNAB400_GB";

        /// <summary>
        /// DESCRIÇÃO DO LAYOUT, QUE ESTA SENDO IMPLEMENTADO
        /// </summary>
        public string DescricaoDoLayout => "Banco Guanabara como Correspondente Itau CNAB400";

        /// <summary>
        /// CÓDIGO DE BANCO DO ITAÚ CARTEIRA GUANABARA
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "341" };

        /// <summary>
        /// CÓDIGO DO PAÍS
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// TIPO DE LAYOUT
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// SIGLAS DOS DOCUMENTOS
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoItauCob400Guanabara.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>
        /// OCORRÊNCIAS BANCÁRIAS
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoItauCob400Guanabara.OcorrenciaBancarias();
        }

        /// <summary>
        /// LAYOUTS DE DOCUMENTOS
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// AÇÕES DA REMESSA
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoItauCob400Guanabara.ObterAcoesDaRemessa();
        }

        /// <summary>
        /// ESPÉCIES DE DOCUMENTOS
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoItauCob400Guanabara.ObterEspeciesDeDocumentos();
        }

        /// <summary>
        /// ALTERAÇÕES DE LAYOUTS DE DOCUMENTOS
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        /// <summary>
        /// CARTEIRAS DO BANCO
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// MODALIDADE DE BOLETO
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    /// <summary>
    /// Holds labels, masks and flags that describe how the account data of this layout is entered
    /// and shown. It also holds five mutable lists that callers may fill or replace.
    /// </summary>
    public class BancoItauCob400PropriedadeDaLicencaGuanabara : IPropriedadeDaLicenca
    {
        public BancoItauCob400PropriedadeDaLicencaGuanabara()
        {
            // All five lists start empty and not null, so callers can add to them without a null
            // check. The public setters still let a caller swap in null.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The property has only a getter, so this constructor is the only place that sets it.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        ///<summary>
        /// PROPRIEDADES GERAIS
        ///</summary>
        public bool TemOutrasInformacoes => true;
        /// <summary>
        /// Only the first extra-information entry has a label, while every mask and the second and
        /// third labels are empty strings. This is even though TemOutrasInformacoes reports true.
        /// </summary>
        public string OutrasInformacao1Label => "Parâmetro Movimento";
        public string OutrasInformacao2Label => "";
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
        /// Four digits, which matches the Agencia width of the return records.
        /// </summary>
        public string AgenciaMascara => "0000";
        /// <summary>
        /// Five digits, a hyphen and one check digit. This matches Conta plus DvAgenciaConta in the
        /// return records.
        /// </summary>
        public string ContaMascara => "00000-0";
        /// <summary>
        /// Eight digits, which matches the NossoNumero width of the return records.
        /// </summary>
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "";        
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        /// <summary>
        /// These flags are fixed values. Callers cannot change them per instance.
        /// </summary>
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }        
        public bool HabilitaChavePix => false;
    }
}
