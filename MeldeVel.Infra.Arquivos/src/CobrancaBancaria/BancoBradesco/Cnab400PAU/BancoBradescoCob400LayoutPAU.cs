/*
 * Describes the CNAB400 remittance collection layout for Banco Paulista acting as Bradesco
 * correspondent. The constructor fixes three portfolios, three slip formats and the license
 * properties. The lookup methods for document species, bank occurrences and remittance actions all
 * forward to one Bradesco CNAB400 table object. ModalidadeDeBoleto is read from the license
 * properties rather than stored here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU
{
    /// <summary>
    /// CNAB400.
    /// </summary>
    public class BancoBradescoCob400LayoutPau : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor, so every lookup method below reads from this same table
        /// instance.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutPau()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicencaPau();
            // Portfolio codes are two-character zero-padded strings and all three share Tipo "1".
            // This list and FormatosDeBoleto are built once, so a caller's changes to them persist
            // for this layout instance.
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "09", Nome = "Banco Paulista como Correspondente Bradesco - Cobrança Registrada", Tipo = "1"},
                new Carteira {Codigo = "19", Nome = "Banco Paulista como Correspondente Bradesco - Carteira Com Registro", Tipo = "1"},
                new Carteira {Codigo = "05", Nome = "Banco Paulista como Correspondente Bradesco - Cobrança Vinculada/Caucionada", Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto", "237_BoletoComprovanteEntrega", "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_CNAB400_PAU";
        public string DescricaoDoLayout => "Banco Paulista como Correspondente Bradesco CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changing a returned list
        /// has no effect on later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"237"};
        public List<string> Paises => new List<string> {"BR"};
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
        /// With the BancoBradescoCobPropriedadeDaLicencaPau set in the constructor, this returns
        /// NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
