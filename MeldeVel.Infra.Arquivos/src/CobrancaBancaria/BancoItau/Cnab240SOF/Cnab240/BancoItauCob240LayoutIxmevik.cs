/*
 * Builds the Ixmevik CNAB240 remittance collection layout. The constructor creates the table
 * helper, the license properties object, and the wallet and boleto format lists once for each
 * instance. The lookup methods then send their requests for document species, occurrences and
 * remittance actions to that one table helper. CodigosDeBanco and Paises build a new list on every
 * read, so a caller that edits the result changes nothing kept here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240
{
    /// <summary>
    /// Layout for the Ixmevik collection file sent through Itaú. It identifies itself with bank code
    /// 341, while its license properties report 637.
    /// </summary>
    internal class BancoItauCob240LayoutIxmevik : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor; all four Obter methods read from this same instance, so
        /// their tables always come from one source.
        /// </summary>
        private readonly TabelasDoBancoItauCob240Ixmevik _tabelasBancoIxmevik240;

        public BancoItauCob240LayoutIxmevik()
        {
            _tabelasBancoIxmevik240 = new TabelasDoBancoItauCob240Ixmevik();

            PropriedadeDaLicenca = new BancoItauCob240PropriedadeDaLicencaIxmevik();

            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "001", Nome = "Banco Ixmevik como Correspondente ITAU - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo = "002", Nome = "Banco Ixmevik como Correspondente ITAU - Cobrança Vinculada", Tipo = "2" },
                new Carteira { Codigo = "003", Nome = "Banco Ixmevik como Correspondente ITAU - Cobrança Caucionada", Tipo = "3" },
                new Carteira { Codigo = "004", Nome = "Banco Ixmevik como Correspondente ITAU - Título Descontado", Tipo = "4" },
                new Carteira { Codigo = "109", Nome = "Banco Ixmevik como Correspondente ITAU - Direta Eletrônica Sem Emissão", Tipo = "I" }
            };
            // This list and Carteiras are built once and returned by reference through get-only
            // properties, so a caller that adds to them changes this layout instance.
            FormatosDeBoleto = new List<string>
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout {
            get { return "341_CNAB240_SOF"; }
        }
        public string DescricaoDoLayout {
            get { return "\"Banco Ixmevik como Correspondente ITAU  CNAB240"; }
        }

        public List<string> CodigosDeBanco
        {
            get { return new List<string> { "341" }; }
        }

        public List<string> Paises
        {
            get { return new List<string> {"BR" }; }
        }

        public int TipoLayout
        {
            // Turns the generic remittance enum member into its int value through the To extension
            // imported statically from ConvertExtentions.
            get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();}
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoIxmevik240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoIxmevik240.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoIxmevik240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoIxmevik240.ObterEspeciesDeDocumentos();
        }


        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads through to the license properties object on every access; that property is
        /// get-only there and is fixed to NaoDefinido when the object is constructed.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
