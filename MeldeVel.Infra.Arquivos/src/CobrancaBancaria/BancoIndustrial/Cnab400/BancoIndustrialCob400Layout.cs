/*
 * Describes the CNAB 400 collection and remittance layout for bank code 604 in Brazil, with its
 * five carteiras, two boleto formats and the license properties that supply labels and masks.
 * Lookups for document species, siglas, remittance actions and bank occurrences are all forwarded
 * to one TabelasDoBancoIndustrialCob400 built in the constructor. ModalidadeDeBoleto is read
 * through from the license properties, so this layout reports whatever they hold.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400
{
    /// <summary>
    /// Layout do Banco Industrial
    /// </summary>
    public class BancoIndustrialCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and reused by every lookup method below.
        /// </summary>
        private readonly TabelasDoBancoIndustrialCob400 _tabelasDoBancoIndustrial;
        #region Construction
        public BancoIndustrialCob400Layout()
        {
            _tabelasDoBancoIndustrial = new TabelasDoBancoIndustrialCob400();
            PropriedadeDaLicenca = new BancoIndustrialCobPropriedadeDaLicenca400();
            // All five carteiras share the simple collection type; codes differ in length, and the
            // boleto processor pads the carteira to three digits, so '06' enters the campo livre
            // as '006' while '112' stays as is.
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "06",
                    Nome = "Cobrança Expressa",
                    Tipo = TipoDeCarteiraBancoIndustrial.CobrancaSimples
                },
                new Carteira()
                {
                    Codigo = "09",
                    Nome = "Cobrança Registrada",
                    Tipo = TipoDeCarteiraBancoIndustrial.CobrancaSimples
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Carteira Com Registro",
                    Tipo = TipoDeCarteiraBancoIndustrial.CobrancaSimples
                },
                new Carteira()
                {
                    Codigo = "112",
                    Nome = "Cobrança Registrada",
                    Tipo = TipoDeCarteiraBancoIndustrial.CobrancaSimples
                },
                new Carteira()
                {
                    Codigo = "121",
                    Nome = "Cobrança Expressa - Bloquete",
                    Tipo = TipoDeCarteiraBancoIndustrial.CobrancaSimples
                },
            };
            FormatosDeBoleto = new List<string>
            {
                "604_Boleto",
                "604_BoletoComprovanteEntrega"
            };
        }
        #endregion

        public string CodigoDoLayout => "604_CNAB400";

        public string DescricaoDoLayout => "Banco Industrial CNAB400";

        /// <summary>
        /// A new list is built on each read, so changing the returned list never alters the layout.
        /// </summary>
        public List<string> CodigosDeBanco
            => new List<string> { "604" };

        public List<string> Paises
            => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Maps species codes to printed siglas; when printing, a document keeps its type if no
        /// entry matches.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoIndustrial.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoIndustrial.OcorrenciaBancarias();
        }

        /// <summary>
        /// Assigned only in the constructor, though the list itself stays mutable.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoIndustrial.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoIndustrial.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards the license value, which the 400 properties fix at NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
