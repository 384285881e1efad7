/*
 * Describes one CNAB400 remittance collection layout to the rest of the program through
 * ILayoutDeCobranca and ILayoutBancario. It exposes fixed identifying values, two carteiras, three
 * boleto format codes and several lookup tables. Every table query is forwarded to a single
 * TabelasDoBancoBradescoCob400 instance, and the boleto modality is read from the licence-property
 * object. The constructor creates both, so no member can be reached before they exist.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF
{
    public class BancoBradescoCob400LayoutSifra : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutSifra()
        {
            // Created once for each layout instance, and all four Obter methods below forward to
            // it, so their results come from the same table object.
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // Carteiras and FormatosDeBoleto are built here once and exposed through get-only
            // properties, so every read returns these same list objects.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "09", Nome = "Banco Sifra como Correspondente  - Cobrança Registrada", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Banco Sifra como Correspondente  - Carteira Com Registro", Tipo = "1" },
            };

            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
            };
        }

        public string CodigoDoLayout => "237_CNAB400_SIF";
        public string DescricaoDoLayout => "Banco Sifra como Correspondente Bradesco CNAB400";
        /// <summary>
        /// Expression-bodied, so each access builds a fresh list, and changing a returned list has
        /// no effect on later reads; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// The enum member is turned into its int value by the To&lt;int&gt; extension each time
        /// the property is read.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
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
        /// Not stored here: every read goes to PropriedadeDaLicenca, so it follows whatever that
        /// object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
