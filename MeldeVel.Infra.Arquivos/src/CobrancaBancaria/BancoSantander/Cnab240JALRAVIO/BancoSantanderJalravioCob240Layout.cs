/*
 * Describes one collection layout for bank code 033: its identifying code and text, the portfolios
 * and boleto formats it offers, and lookups for document kinds, remittance actions and bank
 * occurrences. The constructor builds one table object and one licence-property object and fixes
 * the portfolio and format lists. Each Obter method then delegates to that same table object, and
 * ModalidadeDeBoleto reads through the licence object. No other state is kept, so an instance is
 * ready as soon as it is constructed.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO
{
    /// <summary>
    /// This describes the collection layout used when another bank acts as the Santander
    /// correspondent. Its tables come from TabelasDoBancoSantanderJalravio240, not from the plain
    /// Santander tables.
    /// </summary>
    public class BancoSantanderJalravioCob240Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoSantanderJalravio240 _tabelasBancoSantander240;

        public BancoSantanderJalravioCob240Layout()
        {
            _tabelasBancoSantander240 = new TabelasDoBancoSantanderJalravio240();
            PropriedadeDaLicenca = new BancoSantanderJalravioCob240PropriedadeDaLicenca();

            // Four portfolios with codes 1, 2, 3 and 5, all of Tipo 4. The list is created once,
            // so a caller that changes it alters what later reads of Carteiras return.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "1",
                    Nome = "Banco DESTAK como Correspondente Santander - COBRANCA NORMAL COM EMISSÃO DE BLOQUETES",
                    Tipo = "4",
                },
                new Carteira
                {
                    Codigo = "2",
                    Nome = "Banco DESTAK como Correspondente Santander - COBRANCA ELETRONICA COM REGISTRO",
                    Tipo = "4",
                },
                new Carteira
                {
                    Codigo = "3",
                    Nome = "Banco DESTAK como Correspondente Santander - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO",
                    Tipo = "4",
                },
                new Carteira
                {
                    Codigo = "5",
                    Nome = "Banco DESTAK como Correspondente Santander - COBRANÇA RÁPIDA COM REGISTRO",
                    Tipo = "4",
                }
            };

            // Every format name carries the 033 prefix that CodigoDoLayout and CodigosDeBanco also
            // use.
            FormatosDeBoleto = new List<string>
            {
                "033_Boleto",
                "033_BoletoComprovanteEntrega",
                "033_BoletoLogoBancoReciboComPIX",
                "033_BoletoLogoBancoReciboComPIX_V2",

            };
        }

        public string CodigoDoLayout => "033_CNAB240_JALRAVIO";

        public string DescricaoDoLayout => "Banco DESTAK como Correspondente Santander CNAB240";

        /// <summary>
        /// CodigosDeBanco and Paises build a fresh list on each read, so changing a returned list
        /// has no effect on the layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "033" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSantander240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander240.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; } 
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Not null after construction, because the constructor always assigns PropriedadeDaLicenca
        /// and the property has no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
