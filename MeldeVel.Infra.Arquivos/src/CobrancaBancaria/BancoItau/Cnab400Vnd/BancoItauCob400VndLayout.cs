/*
 * Describes a CNAB400 Vendor remittance layout for bank code 341. The constructor or
 * expression-bodied properties fix the identifiers, the country, three carteiras and three boleto
 * formats. Document species, occurrences and remittance actions come from a TabelasDoBancoItau
 * instance that each layout creates once. A companion license-properties class supplies labels,
 * input masks and empty layout lists, and the layout's ModalidadeDeBoleto reads through to it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd
{
    public class BancoItauCob400VndLayout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and shared by the four lookup methods below, which
        /// return whatever it produces.
        /// </summary>
        private readonly TabelasDoBancoItau _tabelasDoBancoItau;
        public BancoItauCob400VndLayout()
        {
            _tabelasDoBancoItau = new TabelasDoBancoItau();
            PropriedadeDaLicenca = new BancoItauCob400VndPropriedadeDaLicenca();

            // Each carteira has a 3-digit code and Tipo "R". The list is built once per instance,
            // so callers that add to it change this layout's list.
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "344", Nome = "VENDOR PRÉ - IOF COMPRADOR", Tipo = "R"},
                new Carteira {Codigo = "346", Nome = "VENDOR PRÉ - IOF VENDEDOR", Tipo = "R"},
                new Carteira {Codigo = "350", Nome = "VENDOR DIRETO – IOF VENDEDOR", Tipo = "R"},
            };

            FormatosDeBoleto = new List<string>()
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo",
            };
        }

        public string CodigoDoLayout => "341_Cnab400Vnd";

        public string DescricaoDoLayout => "Banco Itau CNAB400 Vendor";
        /// <summary>
        /// Expression-bodied, so every read builds a new list and changes to the returned list are
        /// not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Converts the enum value to int through the To&lt;int&gt;() extension on every read.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoItau.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// PropriedadeDaLicenca is get-only and set to BancoItauCob400VndPropriedadeDaLicenca,
        /// whose ModalidadeDeBoleto is assigned only in its constructor, so this always yields
        /// NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    public class BancoItauCob400VndPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Every list starts empty, not null, so callers can enumerate them before anything assigns
        /// new lists through the public setters.
        /// </summary>
        public BancoItauCob400VndPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Código Flash";

        public string OutrasInformacao2Label => " ";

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
        /// The masks give the agency as four digits, the account as five digits plus one after a
        /// hyphen, and the nosso número as eight digits.
        /// </summary>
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
