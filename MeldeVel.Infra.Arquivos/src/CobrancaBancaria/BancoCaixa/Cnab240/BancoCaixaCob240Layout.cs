/*
 * Describes the bank code 104 CNAB240 billing layout as a read-only catalogue. The constructor
 * builds everything once: a shared tables object, a license-properties object, two wallets (11 and
 * 14) and three boleto format codes. The Obter methods forward to that tables object, and
 * ModalidadeDeBoleto forwards to the license object. Nothing here reads or writes files; callers
 * query this object to know what the layout offers.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240
{
    public class BancoCaixaCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and shared by all four Obter methods, so they all read
        /// from the same tables instance.
        /// </summary>
        private readonly TabelasDoBancoCaixaCnab240 _tabelasBancoCaixa;

        public BancoCaixaCob240Layout()
        {
            _tabelasBancoCaixa = new TabelasDoBancoCaixaCnab240();
            PropriedadeDaLicenca = new BancoCaixaCob240PropriedadeDaLicenca();
            // Each wallet uses the same value for Codigo and Tipo ("11" or "14"); Nome differs
            // only in who issues the boleto.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "11",
                    Nome = "11  - SIG Com Registro (Convenio 6 ou 7 posições) - Emissão pelo Banco",
                    Tipo = "11"
                },
                new Carteira
                {
                    Codigo = "14",
                    Nome = "14  - SIG Com Registro (Convenio 6 ou 7 posições) - Emissão pelo Cedente",
                    Tipo = "14"
                }
            };
            // These codes share the "104_" prefix used by CodigoDoLayout and CodigosDeBanco, and
            // the list is built once and kept for the object's lifetime.
            FormatosDeBoleto = new List<string>
            {
                "104_Boleto",
                "104_BoletoLogoBancoRecibo",
                "104_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "104_Cnab240";

        public string DescricaoDoLayout => "Banco Caixa CNAB240 (Convenio 6 ou 7 posições)";

        /// <summary>
        /// A new list is returned on every read, so a caller that adds to it does not change later
        /// reads; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"104"};

        public List<string> Paises => new List<string> {"BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();


        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() =>
            _tabelasBancoCaixa.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasBancoCaixa.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasBancoCaixa.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasBancoCaixa.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// The license object sets this to NaoDefinido in its constructor and exposes it without a
        /// setter, so this layout always reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

    /// <summary>
    /// License-level settings for this layout: fixed labels and masks, plus five lists that start
    /// empty and can be replaced through their setters.
    /// </summary>
    public class BancoCaixaCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoCaixaCob240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// The OutrasInformacao labels below still return text even though this flag reports false.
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

        /// <summary>
        /// In the agency mask, "0000-0" stands for four digits, a hyphen and one more digit.
        /// </summary>
        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        public string NossoNumeroMascara => "000000000000000";

        /// <summary>
        /// Unlike the digit masks above, this is a regular expression: "123456" and "1234567" match
        /// a run of 6 or 7 digits, while "12345" has too few.
        /// </summary>
        public string ConvenioMascara => @"\d{6,7}";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "104";

        public string BancoNumero => "104";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
