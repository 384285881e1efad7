/*
 * Describes the Banco do Nordeste CNAB 400 collection layout, used for both remittance and return
 * files under bank code "004" and country "BR". The constructor fills the fixed data: the license
 * property, five portfolios and two boleto formats. The Obter methods do not hold their own data
 * and pass each request to one shared tables object. ModalidadeDeBoleto is read from the license
 * property on every access.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400
{
    public class BancoDoNordesteCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Built once in the constructor and used by all four Obter methods, so they read from the
        /// same tables instance.
        /// </summary>
        private readonly TabelasDoBancoDoNordeste _tabelasDoBancoDoNordeste;

        public BancoDoNordesteCob400Layout()
        {
            _tabelasDoBancoDoNordeste = new TabelasDoBancoDoNordeste();

            PropriedadeDaLicenca = new BancoDoNordesteCobPropriedadeDaLicenca();

            // Each portfolio pairs a code with a type: codes "1" and "4" map to "21", "2" and "5"
            // to "41", and "I" to "51".
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "1",
                    Nome = "Cobrança Simples Escritural - Boleto Emitido Pelo Banco",
                    Tipo = "21"
                },
                new Carteira
                {
                    Codigo = "2",
                    Nome = "Cobrança Vinculada – Boleto Emitido Pelo Banco         ",
                    Tipo = "41"
                },
                new Carteira
                {
                    Codigo = "4",
                    Nome = "Cobrança Simples - Boleto Emitido Pelo Cliente         ",
                    Tipo = "21"
                },
                new Carteira
                {
                    Codigo = "5",
                    Nome = "Cobrança Vinculada - Boleto Emitido Pelo Cliente       ",
                    Tipo = "41"
                },
                new Carteira
                {
                    Codigo = "I",
                    Nome = "Cobrança Simplificada (Sem Registro)                   ",
                    Tipo = "51"
                }
            };

            // Set once here; the property has no setter, so the two format codes stay fixed for
            // the object's life.
            FormatosDeBoleto = new List<string>
            {
                "004_Boleto",
                "004_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "004_Cnab400";

        public string DescricaoDoLayout => "Banco Do Nordeste CNAB400";

        /// <summary>
        /// Each read builds a new list, so a caller that adds to it does not change what the next
        /// read returns.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "004" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// The generic enum value is turned into its integer form on each read.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessaERetorno.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoDoNordeste.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoDoNordeste.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoDoNordeste.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoDoNordeste.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Has no value of its own and follows whatever the license property reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
