/*
 * Describes Banco Pine's CNAB 400 collection layout for bank code 643 in Brazil: its four
 * carteiras, two boleto print formats, and the license properties the processor reads its masks
 * from. The lookup tables for document types, siglas, remittance actions and bank occurrences are
 * not held here. Each lookup call is passed on to a TabelasDoBancoPineCob400 instance that the
 * constructor creates. BancoPineProcessarBoleto builds one instance of this class as its only
 * layout.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400
{
    public class BancoPineCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoPineCob400 _tabelasDoBancoPine;

        public BancoPineCob400Layout()
        {
            _tabelasDoBancoPine = new TabelasDoBancoPineCob400();
            PropriedadeDaLicenca = new BancoPineCobPropriedadeDaLicenca();
            // Every carteira is simple collection; the codes differ in length, and the processor
            // pads them to three digits for the nosso número and the bar code.
            Carteiras = new List<ICarteira>
            {
                new Carteira{Codigo = "01",
                    Nome = "Banco Pine - Carteira 01",
                    Tipo = TipoDeCarteiraBancoPine.CobrancaSimples},
                new Carteira{Codigo = "110",
                    Nome = "Banco Pine - Carteira 110",
                    Tipo = TipoDeCarteiraBancoPine.CobrancaSimples},
                new Carteira{Codigo = "121",
                    Nome = "Banco Pine - Carteira 121",
                    Tipo = TipoDeCarteiraBancoPine.CobrancaSimples},
                new Carteira{Codigo = "112",
                    Nome = "Banco Pine - Carteira 112",
                    Tipo = TipoDeCarteiraBancoPine.CobrancaSimples},
            };
            FormatosDeBoleto = new List<string>
            {
                "643_Boleto",
                "643_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => $"643_CNAB400";

        public string DescricaoDoLayout => $"Banco Pine CNAB400";

        /// <summary>
        /// A new list is built on each read, so changes a caller makes to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
        {
            "643"
        };

        public List<string> Paises => new List<string>
        {
            "BR"
        };

        /// <summary>
        /// The generic remittance layout type, converted to its integer value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoPine.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoPine.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoPine.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoPine.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read from the license properties, which fix it at NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
