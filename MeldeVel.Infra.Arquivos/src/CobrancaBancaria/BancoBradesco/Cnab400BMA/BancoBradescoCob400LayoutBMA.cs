/*
 * Describes the BMA variant of the Bradesco CNAB400 collection layout: a fixed code and
 * description, bank code 237, country BR, a remittance layout type, three portfolios and three
 * boleto formats. Species, remittance-action and occurrence lookups are passed through from one
 * table object built in the constructor, and the boleto modality comes from the license property
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA
{
    public class BancoBradescoCob400LayoutBma :
        ILayoutDeCobranca,
        ILayoutBancario
    {
        /// <summary>
        /// Created once per layout instance; all four Obter methods read from this same object, so
        /// every lookup made through one instance comes from one table set.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutBma()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // The three portfolios share name and type and differ only by Codigo, so callers
            // telling them apart must use the code.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() { Codigo = "04", Nome = "BMA FDIC Correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo = "09", Nome = "BMA FDIC Correspondente Bradesco", Tipo = "1" },
                new Carteira() { Codigo = "19", Nome = "BMA FDIC Correspondente Bradesco", Tipo = "1" }
            };
            FormatosDeBoleto = new List<string>() { "237_Boleto", "237_BoletoComprovanteEntrega", "237_BoletoLogoBancoRecibo" };
        }

        public string CodigoDoLayout
        {
            get => "237_CNAB400_BMA";
        }

        public string DescricaoDoLayout
        {
            get { return "BMA FDIC Correspondente Bradesco CNAB400"; }
        }

        public List<string> CodigosDeBanco
        {
            // A new list is built on each read, so a caller that adds or removes items does not
            // change what later reads return.
            get { return new[] { "237" }.ToList(); }
        }

        public List<string> Paises
        {
            get { return new[] { "BR" }.ToList(); }
        }

        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); }
        }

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
        /// Not stored here: each read asks the license property object set in the constructor and
        /// returns whatever it reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto
        {
            get { return PropriedadeDaLicenca.ModalidadeDeBoleto; }
        }
    }
}
