/*
 * Describes the bank 104 CNAB150 direct-debit remittance layout to the rest of the program. The
 * constructor builds three things once per instance: the lookup table object, the license
 * properties and the fixed wallet and boleto-format lists. Every Obter method hands its call
 * straight to that table object. ModalidadeDeBoleto is not stored here but read through from the
 * license properties on each access.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class BancoCaixaCob150Layout : ILayoutDeCobranca, ILayoutBancario
    {
        #region Atributos Privados

        /// <summary>
        /// Source of the document species, bank occurrences and remittance actions; all four lookup
        /// methods delegate to this one instance.
        /// </summary>
        private readonly TabelasDoBancoCaixaCnab150 _tabelasBancoCaixa;

        #endregion

        #region Construtor

        public BancoCaixaCob150Layout()
        {
            _tabelasBancoCaixa = new TabelasDoBancoCaixaCnab150();
            PropriedadeDaLicenca = new BancoCaixaCob150PropriedadeDaLicenca();
            // The two wallets use the same value for Codigo and Tipo ("11" and "14"), and the list
            // is built once and shared by every caller of Carteiras.
            Carteiras = new List<ICarteira>
            {
                new Carteira() {Codigo = "11", Nome = "11  - SIG Com Registro - Emissão pelo Banco", Tipo = "11"},
                new Carteira() {Codigo = "14", Nome = "14  - SIG Com Registro - Emissão pelo Cedente", Tipo = "14"}
            };
            FormatosDeBoleto = new List<string>()
            {
                "104_Boleto",
                "104_BoletoLogoBancoRecibo",
                "104_BoletoComprovanteEntrega"
            };
        }

        #endregion

        public string CodigoDoLayout => "104_DebitoCC";
        public string DescricaoDoLayout => "Banco Caixa Cobrança Débito Automático CNAB150";
        /// <summary>
        /// Unlike Carteiras and FormatosDeBoleto, this and Paises build a new list on every access,
        /// so changes a caller makes to the returned list are lost.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "104" };
        public List<string> Paises => new List<string>() { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoCaixa.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoCaixa.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoCaixa.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoCaixa.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// The license properties set NaoDefinido in their constructor and expose no setter, so
        /// this layout always reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
