/*
 * Describes the CNAB240 billing layout for bank code 755: its identifying code, description, bank
 * codes, country, layout type, the six portfolios offered and the two slip formats. Lookups for
 * document species, their abbreviations, remittance actions and bank occurrences are each
 * forwarded to one shared tables instance created in the constructor. Mask and label settings come
 * from the license property object, also created there.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    public class BancoOfAmericaCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoOfAmerica _tabelasBancoOfAmerica;

        public BancoOfAmericaCob240Layout()
        {
            _tabelasBancoOfAmerica = new TabelasDoBancoOfAmerica();
            PropriedadeDaLicenca = new BancoOfAmericaCob240PropriedadeDaLicenca();
            // Portfolio codes are two digits, the same width the slip processor pads a portfolio
            // code to.
            Carteiras = new List<ICarteira>()
            {
                new Carteira { Codigo = "01", Nome = "01  - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo = "02", Nome = "02  - Cobrança Vinculada", Tipo = "2" },
                new Carteira { Codigo = "03", Nome = "03  - Cobrança Caucionada ", Tipo = "3" },
                new Carteira { Codigo = "04", Nome = "04  - Cobrança Descontada", Tipo = "4" },
                new Carteira { Codigo = "05", Nome = "05  - Cobrança Vendor", Tipo = "5" },
                new Carteira { Codigo = "06", Nome = "06  - Cobrança Cessão", Tipo = "6" },
            };

            FormatosDeBoleto = new List<string>()
	        {
		        "755_Boleto",
		        "755_BoletoLogoBancoRecibo"
	        };
        }
        public string CodigoDoLayout => "755_Cnab240";
        public string DescricaoDoLayout => "Banco Of America CNAB240";
        /// <summary>
        /// A new list is built on each read, so a caller's changes to the returned list are not
        /// kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "755" };
        public List<string> Paises => new List<string>() { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => _tabelasBancoOfAmerica.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
			=> _tabelasBancoOfAmerica.OcorrenciaBancarias();

	    public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
             => _tabelasBancoOfAmerica.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento()
            => _tabelasBancoOfAmerica.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads through to the license property object, which the shown constructor sets to
        /// NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => PropriedadeDaLicenca.ModalidadeDeBoleto; }
    }
}
