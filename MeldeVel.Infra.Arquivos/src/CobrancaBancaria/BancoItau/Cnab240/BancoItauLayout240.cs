/*
 * Describes the Itaú (bank code 341) billing layout "341_Cnab240" to the rest of the program. The
 * constructor fills the wallets, boleto formats and license properties once, and these are then
 * exposed as read-only properties. The document species, occurrence and remittance-action lookups
 * are not stored here but fetched on each call from one shared TabelasDoBancoItau instance. The
 * license class supplies the labels, masks and flags for agency, account and agreement input.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240
{
    public class BancoItauCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and shared by all four lookup methods, which return
        /// whatever this instance produces on each call.
        /// </summary>
        private readonly TabelasDoBancoItau _tabelasBancoItau;

        public BancoItauCob240Layout()
        {
            _tabelasBancoItau = new TabelasDoBancoItau();
            PropriedadeDaLicenca = new BancoItauCob240PropriedadeDaLicenca();
            // Codes 109, 110 and 111 have the same name and type "I", so only Codigo tells them
            // apart.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "109", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I" },
                new Carteira { Codigo = "110", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I" },
                new Carteira { Codigo = "111", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I" },
                new Carteira { Codigo = "112", Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / CONTRATUAL", Tipo = "I" },
                new Carteira { Codigo = "176", Nome = "Carteira 176 - ShopLine", Tipo = "I" },
                new Carteira { Codigo = "212", Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / CONTRATUAL", Tipo = "I" }
            };
            FormatosDeBoleto = new List<string>
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "341_Cnab240";
        public string DescricaoDoLayout => "Banco Itau CNAB240";
        /// <summary>
        /// Expression-bodied, so each read builds a new list, and Paises does the same. A caller
        /// that adds to the result does not change what the next read returns.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => (int)EnumTipoLayoutGenerico.LayoutCobrancaRemessa;
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoItau.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoItau.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards to the license object, whose getter-only ModalidadeDeBoleto is set to
        /// NaoDefinido in its constructor, so this layout reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoItauCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCob240PropriedadeDaLicenca()
        {
            // All five lists start empty rather than null. They have public setters, so code
            // outside this class can replace them.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// With this false, the three "Outras Informaçoes" labels and their empty masks below are
        /// still returned.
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
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
