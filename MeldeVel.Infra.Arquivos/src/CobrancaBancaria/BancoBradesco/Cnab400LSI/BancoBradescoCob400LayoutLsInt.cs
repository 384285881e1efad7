/*
 * Describes the Bradesco CNAB400 billing layout under the code "237_CNAB400_LSI": it lists the
 * bank code, country, accepted wallets and boleto print formats, and sends document-type,
 * occurrence and remittance-action lookups to a shared table object. The constructor fills every
 * member, so all getters can be read right after construction.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI
{
    public class BancoBradescoCob400LayoutLsInt : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Built once per instance; the four lookup methods below return whatever this table object
        /// produces.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutLsInt()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Three wallets, "09", "19" and "04", with the same name and Tipo "1", so only Codigo
            // tells them apart. Being a plain list, callers can add to it or remove from it, and
            // the change stays on this instance.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Banco Modelo como Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Banco Modelo como Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "04",
                    Nome = "Banco Modelo como Correspondente Bradesco",
                    Tipo = "1"
                }
            };
            // Template names of the boleto formats this layout offers for printing.
            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }
        public string CodigoDoLayout => "237_CNAB400_LSI";
        public string DescricaoDoLayout => "Banco Modelo como Correspondente Bradesco CNAB400";
        /// <summary>
        /// A new list is built on every read, so changes a caller makes to the result are lost on
        /// the next access.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Turns the generic enum member for billing remittance layouts into its int value.
        /// </summary>
        public int TipoLayout =>
            EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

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
        /// Reads through to the license object made in the constructor, so it changes only if that
        /// object's value changes.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
