/*
 * Describes one CNAB400 billing layout for bank code 237 to the rest of the program. The
 * constructor fills two fixed portfolios, three boleto format names and a license-property object.
 * Every table lookup is passed straight to the single TabelasDoBancoBradescoCob400 instance
 * created there, and ModalidadeDeBoleto is read from the license-property object on each access.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI
{
    public class BancoBradescoCob400LayoutUni : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout instance and shared by the four lookup methods, each of which
        /// returns whatever this object gives back.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutUni()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            // ModalidadeDeBoleto reads through this object on every access, so that value depends
            // on it.
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    // Both portfolios, 09 and 19, share the same name and Tipo, and only Codigo
                    // tells them apart.
                    Codigo = "09",
                    Nome = "Uniprime Cooperativa Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Uniprime Cooperativa Correspondente Bradesco",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string> { "237_Boleto", "237_BoletoComprovanteEntrega", "237_BoletoLogoBancoRecibo" };
        }

        public string CodigoDoLayout => "237_CNAB400_UNI";
        public string DescricaoDoLayout => "Uniprime Cooperativa Correspondente Bradesco CNAB400";

        /// <summary>
        /// A new list is built on each read, so any change a caller makes to it is not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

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

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
