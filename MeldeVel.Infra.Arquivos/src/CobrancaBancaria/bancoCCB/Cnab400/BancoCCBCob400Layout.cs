/*
 * Describes the CCB CNAB400 collection layout for bank code 320 in Brazil. It holds the
 * identifiers, the four accepted portfolios, the two boleto formats and the license properties.
 * The document species, occurrence and remittance action tables are not held here. Each lookup
 * method forwards to a TabelasDoBancoCCB created in the constructor, and the boleto processor
 * reads the species abbreviations through this class.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB.Cnab400
{
    public class BancoCCBCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        readonly TabelasDoBancoCCB _tabelasDoBancoCCB;

        public BancoCCBCob400Layout()
        {
            _tabelasDoBancoCCB = new TabelasDoBancoCCB();
            PropriedadeDaLicenca = new BancoCCBCobPropriedadeDaLicenca();
            // Four portfolios, codes 1, 3, 4 and 6, each with Tipo equal to Codigo; the processor
            // copies the selected account portfolio's Codigo onto each document.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "1",
                    Nome = "Cobrança Simples-CS",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "3",
                    Nome = "Cobrança Caucionada-DC",
                    Tipo = "3",
                },
                new Carteira
                {
                    Codigo = "4",
                    Nome = "Cobrança Caucionada-CC",
                    Tipo = "4"
                },
                new Carteira
                {
                    Codigo = "6",
                    Nome = "Cobrança Descontada-TD",
                    Tipo = "6"
                }
            };

            FormatosDeBoleto = new List<string> {"320_Boleto", "320_BoletoLogoBancoRecibo"};
        }

        public string CodigoDoLayout
        {
            get { return "320_CNAB400"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Banco CCB CNAB400"; }
        }

        public List<string> CodigosDeBanco
        {
            // A new list is built on each read, so any change a caller makes to it is not kept.
            get { return new List<string> { "320" }; }
        }

        public List<string> Paises
        {
            get { return new List<string> { "BR" }; }
        }

        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }
        }

        /// <summary>
        /// BancoCCBProcessarBoleto uses this table to replace each document's type with its
        /// abbreviation before printing.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoCCB.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoCCB.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoCCB.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoCCB.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto
        {
            // Read from PropriedadeDaLicenca on each access rather than stored, so it always
            // matches the license object.
            get { return PropriedadeDaLicenca.ModalidadeDeBoleto; }
        }
    }
}
