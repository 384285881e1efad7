/*
 * Describes the FIDC Fromtis CNAB 444 collection layout through ILayoutDeCobranca. The constructor
 * builds the one portfolio and the two boleto formats once, while the identifiers are fixed
 * values. The four Obter methods all hand their work to a single TabelasFidcFromtisCob444 created
 * in that same constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis
{
    public class FidcFromtisCobLayout : ILayoutDeCobranca
    {
        private readonly TabelasFidcFromtisCob444 _tabelasFromtis;

        public FidcFromtisCobLayout()
        {
            // Created before any Obter call can run, so the four lookup methods never see a null
            // table object.
            _tabelasFromtis = new TabelasFidcFromtisCob444();
            PropriedadeDaLicenca = new FidcFromtisCobPropriedadeDaLicenca();

            // "01" is the only portfolio this layout offers.
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "01", Nome = "Cobrança Simples", Tipo = "1"}
            };

            FormatosDeBoleto = new List<string>
            {
                "10006_Boleto",
                "10006_BoletoLogoBancoRecibo",
            };
        }

        public List<string> FormatosDeBoleto { get; }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through PropriedadeDaLicenca, which the constructor always sets, so this never
        /// dereferences null.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
        public string CodigoDoLayout => "10006_Cnab444";
        public string DescricaoDoLayout => "FIDC Fromtis Cnab 444";
        /// <summary>
        /// A new list is built on every read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "10006" };
        public List<string> Paises => new List<string>() { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Each lookup below returns whatever the shared table object gives back, with no filtering
        /// or copying here.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasFromtis.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasFromtis.ObterEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasFromtis.OcorrenciaBancarias();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasFromtis.ObterSiglaEspeciesDeDocumentos();
        }
    }
}
