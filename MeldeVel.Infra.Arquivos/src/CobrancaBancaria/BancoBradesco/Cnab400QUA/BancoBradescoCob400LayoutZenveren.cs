/*
 * Describes a remittance-charging layout. The constructor builds the portfolio list, the boleto
 * format list and the license-properties object once, and the read-only properties return those
 * same instances on every access. The four Obter methods hold no data of their own and forward to
 * one tables object created with the layout.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA
{
    public class BancoBradescoCob400LayoutZenveren : ILayoutDeCobranca
    {
        /// <summary>
        /// One tables instance per layout object, so all four lookup methods answer from the same
        /// source.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutZenveren()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            Carteiras = new List<ICarteira>()
            {
                new Carteira { Codigo = "09", Nome = "Quatá Investimentos Correspondente Bradesco", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Quatá Investimentos Correspondente Bradesco", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_Cnab400Q";
        public string DescricaoDoLayout => "Quatá Investimento Correspondente Bradesco CNAB400";
        /// <summary>
        /// Unlike Carteiras and FormatosDeBoleto, which are built once and shared, this and Paises
        /// build a new list on every read, so a caller that changes the returned list affects
        /// nothing for the next caller.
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
        /// Holds no modality of its own and only reads through PropriedadeDaLicenca, which the
        /// constructor must have set first.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
