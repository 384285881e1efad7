/*
 * Describes one remittance layout to the rest of the program: its fixed code, description, bank
 * code, country and layout type, plus the wallets and boleto formats it offers. The constructor
 * builds the tables object, the license property object and both lists once. Each table lookup
 * method just forwards to that tables object, and ModalidadeDeBoleto reads through the license
 * object, so both must exist before those members are used.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU
{
    using System.Collections.Generic;
    using MeldeVel.Infra.Arquivos.Layouts;
    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Tipos.Extensoes;

    public class BancoBradescoCob400LayoutPlu : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout instance and shared by all four lookup methods, so they all
        /// answer from the same tables object.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400Plu _tabelasDoBancoBradescoPlu;

        public BancoBradescoCob400LayoutPlu()
        {
            _tabelasDoBancoBradescoPlu = new TabelasDoBancoBradescoCob400Plu();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // All six wallets carry Tipo "1", and the list keeps the order given here, with "04"
            // last rather than sorted by code.
            Carteiras = new List<ICarteira>
            {
                new Carteira() { Codigo =  "01", Nome = "Cobrança Carteira 01 - Banco Plural como correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo =  "02", Nome = "Cobrança Carteira 02 - Banco Plural como correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo =  "09", Nome = "Cobrança Carteira 09 Registrada - Banco Plural como correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo =  "12", Nome = "Cobrança Carteira 12 - Banco Plural como correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo =  "19", Nome = "Cobrança Carteira 19 Com Registro - Banco Plural como correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo =  "04", Nome = "Cobrança Carteira 04 - Banco Plural como correspondente Bradesco", Tipo = "1" },
            };
            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
            };
        }

        public string CodigoDoLayout => "237_CNAB400_PLU";

        public string DescricaoDoLayout => "Banco Plural como correspondente Bradesco CNAB400";

        /// <summary>
        /// A new list is built on each read, so changes a caller makes to it are lost; Carteiras
        /// and FormatosDeBoleto instead return the same list every time.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradescoPlu.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradescoPlu.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradescoPlu.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradescoPlu.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
