/*
 * Describes one remittance layout for billing files: fixed identifiers, two portfolios, a list of
 * slip format names, and lookup tables. The constructor builds the tables object, the license
 * property, the portfolios and the formats once, and the read-only properties then return those
 * same instances. The lookup methods pass straight through to the tables object, so their results
 * depend only on it. CodigosDeBanco and Paises build a new list on each read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR
{
    public class BancoBradescoCob400LayoutTelvelorAsset : ILayoutDeCobranca, Layouts.ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and used by every Obter method, so all lookups for one
        /// layout instance come from the same tables object.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutTelvelorAsset()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Both portfolios share the same name and type and differ only in code; callers
            // choosing a portfolio must match on Codigo.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "09", Nome = "Banco AD&N Asset Correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Banco AD&N Asset Correspondente Bradesco", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
                "237_BoletoLogoBancoReciboComPIX",
                "237_BoletoLogoBancoReciboComPIX_V2"
            };
        }

        public string CodigoDoLayout => "237_CNAB400_TELVELOR";

        public string DescricaoDoLayout => "Banco AD&N Asset Correspondente Bradesco CNAB400";

        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => Layouts.EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<MeldeVel.Infra.Arquivos.Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read from PropriedadeDaLicenca on each access rather than stored, so it always matches
        /// the license object set in the constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
