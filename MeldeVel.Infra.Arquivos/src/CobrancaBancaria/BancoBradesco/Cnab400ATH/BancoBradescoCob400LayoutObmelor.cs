/*
 * Describes one bank collection layout, coded "237_CNAB400_ATH", to the rest of the program. The
 * constructor sets up the identity values, two portfolios and three slip formats. The document
 * species, occurrence and remittance action tables all come from one TabelasDoBancoBradescoCob400
 * instance, also created in the constructor, and the lookup methods only forward to it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH
{
    public class BancoBradescoCob400LayoutObmelor : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutObmelor()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // Carteiras is built once here, so a caller that adds to or removes from this list
            // changes it for every later reader of the same instance. The two entries differ only
            // in Codigo ("09" and "19").
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Banco Obmelor commo Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Banco Obmelor commo Correspondente Bradesco",
                    Tipo = "1"
                }
            };

            // Like Carteiras, this list is created once per instance and handed out as the same
            // object on every read.
            FormatosDeBoleto = new List<string>() { "237_Boleto", "237_BoletoComprovanteEntrega", "237_BoletoLogoBancoRecibo" };
        }


        public string CodigoDoLayout => "237_CNAB400_ATH";

        public string DescricaoDoLayout => "Banco Obmelor commo Correspondente Bradesco CNAB400";

        /// <summary>
        /// Unlike Carteiras, this list and Paises below are rebuilt on every read, so changes a
        /// caller makes to the returned list are gone on the next access.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "237" };

        public List<string> Paises => new List<string>() { "BR" };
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
        /// The value is read through PropriedadeDaLicenca, which the constructor always sets, so
        /// this property never meets a null licence object.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
