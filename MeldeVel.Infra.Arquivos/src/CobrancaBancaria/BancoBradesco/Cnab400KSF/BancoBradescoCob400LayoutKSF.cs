/*
 * Describes one CNAB 400 collection layout for bank code 237 to the rest of the program: its fixed
 * identifiers, country, wallet list and slip formats, plus lookup tables. Those tables are
 * forwarded to a single TabelasDoBancoBradescoCob400Ksf instance created in the constructor. The
 * constructor fills every get-only property, so callers see the same wallet and format lists for
 * the life of the instance. CodigosDeBanco and Paises, by contrast, build a new list on each read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF
{
    public class BancoBradescoCob400LayoutKsf : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Holds the code tables; the four Obter methods only forward to it, so their results are
        /// whatever this helper returns.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400Ksf _tabelasDoBancoBradescoKsf;

        public BancoBradescoCob400LayoutKsf()
        {
            _tabelasDoBancoBradescoKsf = new TabelasDoBancoBradescoCob400Ksf();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // All six wallets share Tipo "1". The list keeps insertion order, so "04" comes last
            // when callers enumerate it.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "01", Nome = "Cobrança Carteira 01 - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "02", Nome = "Cobrança Carteira 02 - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "09", Nome = "Cobrança Carteira 09 Registrada - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "12", Nome = "Cobrança Carteira 12 - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Cobrança Carteira 19 Com Registro - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "04", Nome = "Cobrança Carteira 04 - KS Fundos de Crédito como correspondente Bradesco", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>{
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_CNAB400_KSF";

        public string DescricaoDoLayout => "KS Fundos de Crédito como correspondente Bradesco CNAB400";

        /// <summary>
        /// Expression-bodied, so each read returns a fresh list and changes a caller makes to it
        /// are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public List<string> FormatosDeBoleto { get; }

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradescoKsf.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradescoKsf.OcorrenciaBancarias();
        }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradescoKsf.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradescoKsf.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through PropriedadeDaLicenca, which the constructor sets before any caller can
        /// reach this member.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
