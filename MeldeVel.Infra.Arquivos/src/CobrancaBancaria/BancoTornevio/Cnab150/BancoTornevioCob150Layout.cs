/*
 * Describes one bank collection layout to the rest of the program: fixed identity strings, one
 * carteira, four boleto format codes and a license-properties object. The lookup tables for
 * remittance actions, document species and bank occurrences all come from a single tables instance
 * built in the constructor. No method here holds logic of its own; each Obter method forwards
 * straight to that instance.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
    public class BancoTornevioCob150Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoTornevio150 _tabelasBancoSantander150;

        public BancoTornevioCob150Layout()
        {
            _tabelasBancoSantander150 = new TabelasDoBancoTornevio150();
            PropriedadeDaLicenca = new BancoTornevioCob150PropriedadeDaLicenca();
            // Carteiras and FormatosDeBoleto are built once here, so any change a caller makes to
            // these lists is still there on later reads.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() {Codigo = "01", Nome = "01  - Simples Com Registro", Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>()
            {
                "756_Boleto",
                "756_BoletoComprovanteEntrega",
                "756_BoletoLogoBancoReciboComPIX",
                "756_BoletoLogoBancoReciboComPIX_V2"
            };

        }

        public string CodigoDoLayout { get; } = "756_DebitoCC";
        public string DescricaoDoLayout { get; } = "Banco Tornevio Cobrança Débito Automático CNAB150";
        /// <summary>
        /// Unlike Carteiras, each read returns a fresh list, so edits made by a caller are not
        /// kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() {"756"};
        public List<string> Paises => new List<string>() { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Always NaoDefinido here, because the license object is fixed in the constructor and that
        /// object sets the value once in its own constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander150.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander150.ObterEspeciesDeDocumentos();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSantander150.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander150.OcorrenciaBancarias();
        }
    }
}
