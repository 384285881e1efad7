/*
 * Describes the Bradesco-code (237) CNAB400 remittance layout for the RNX correspondent and
 * exposes it through ILayoutDeCobranca. The constructor builds the portfolio list, the boleto
 * formats and the license properties once. The lookup methods pass straight through to a
 * TabelasDoBancoBradescoCob400 instance held for the object's lifetime, so this layout reuses that
 * type's species, occurrence and action tables. ModalidadeDeBoleto depends on
 * PropriedadeDaLicenca, which the constructor sets before any member can read it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX
{
    public class BancoBradescoCob400LayoutRnx : ILayoutDeCobranca
    {
        /// <summary>
        /// Created in the constructor and never replaced; every table method below reads from this
        /// one instance.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutRnx()
        {            
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // Both portfolios share a name and Tipo "1" and differ only by Codigo ("09" and "19").
            // The list is built once, so a caller that adds to it changes what later reads of
            // Carteiras return.
            Carteiras = new List<ICarteira>
            {
                new Carteira()
                {
                    Codigo = "09",
                    Nome = "Banco RNX FDIC Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Banco RNX FDIC Correspondente Bradesco",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_CNAB400_RNX";
        public string DescricaoDoLayout => "Banco RNX FDIC Correspondente Bradesco CNAB400";
        /// <summary>
        /// A new list is built on every read, so changes a caller makes to the returned list are
        /// lost on the next access; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"237"};
        public List<string> Paises => new List<string> {"BR"};
        /// <summary>
        /// Converts the enum member to its integer value through the To&lt;int&gt; extension.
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
        /// Read on each access from the license object, so it always follows the ModalidadeDeBoleto
        /// that object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
