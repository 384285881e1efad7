/*
 * Describes the CNAB 400 collection layout for bank 655: its code, description, bank code and
 * country, the carteiras offered, the boleto print formats and the license properties. The lookup
 * tables for document kinds, remittance actions and bank occurrences live in one
 * TabelasDoBancoVotorantimCob400 instance created in the constructor, and each Obter method
 * forwards to it. The boleto processor calls ObterSiglaEspeciesDeDocumentos on its selected layout
 * to turn a document type into its printed abbreviation.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400
{
    public class BancoVotorantimCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoVotorantimCob400 _tabelasDoBancoVotorantim400;

        public BancoVotorantimCob400Layout()
        {
            _tabelasDoBancoVotorantim400 = new TabelasDoBancoVotorantimCob400();
            PropriedadeDaLicenca = new BancoVotorantimCobPropriedadeDaLicenca();
            // Each carteira name is right-padded with spaces to 62 characters and has Tipo "1";
            // each Codigo is three digits, the width the barcode free field pads the carteira to.
            Carteiras = new List<ICarteira>
                        {
                            new Carteira { Codigo = "001", Nome = "Carteira 001".PadRight(62), Tipo="1"},
                            new Carteira { Codigo = "100", Nome = "Cobrança Escritural para Operação de Desconto".PadRight(62), Tipo="1" },
                            new Carteira { Codigo = "200", Nome = "Cobrança Escritural para Carteira Caução – Garantia".PadRight(62), Tipo="1" },
                            new Carteira { Codigo = "300", Nome = "Cobrança Escritural para Carteira Simples".PadRight(62), Tipo="1" },
                            new Carteira { Codigo = "400", Nome = "Cobrança Direta (Pré-Impressa) para Carteira Caução – Garantia".PadRight(62), Tipo="1" },
                            new Carteira { Codigo = "500", Nome = "Cobrança Direta (Pré-Impressa) para Carteira Simples".PadRight(62), Tipo="1" }
                        };
            FormatosDeBoleto = new List<string> { "655_Boleto", "655_BoletoComprovanteEntrega"};
        }
        public string CodigoDoLayout => "655_CNAB400";
        public string DescricaoDoLayout => "Banco Votorantim CNAB400";
        public List<string> CodigosDeBanco => new List<string> { "655" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converted from the enum to int with the To extension, marking this as a remittance
        /// collection layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoVotorantim400.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoVotorantim400.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoVotorantim400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoVotorantim400.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through from the license properties, so it reports the NaoDefinido value set there.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
