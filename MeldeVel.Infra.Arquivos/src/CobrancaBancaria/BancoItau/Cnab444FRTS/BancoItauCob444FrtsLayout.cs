/*
 * Describes a CNAB444 billing remittance layout for bank code 341 with fixed identifiers, one
 * wallet, three boleto format names and a license-property object. All four Obter methods pass
 * straight through to one TabelasBancoItauCob444Frts instance, created once in the constructor and
 * reused for every call. ModalidadeDeBoleto reads through to the license properties, so it reports
 * whatever that object holds.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    public class BancoItauCob444FrtsLayout : ILayoutDeCobranca
    {
        public BancoItauCob444FrtsLayout()
        {
            PropriedadeDaLicenca = new BancoItauCob444FrtsPropriedadeDaLicenca();
            // Carteiras and FormatosDeBoleto return the same list instance on every read, so a
            // caller that adds to them changes this layout object for everyone holding it.
            Carteiras = new List<ICarteira> { new Carteira { Codigo = "01", Nome = "Cobrança Simples", Tipo = "1" } };

            FormatosDeBoleto = new List<string> { "341_Boleto", "341_BoletoComprovanteEntrega", "341_BoletoLogoBancoRecibo" };

            _tabelasFromtis = new TabelasBancoItauCob444Frts();
        }

        private readonly TabelasBancoItauCob444Frts _tabelasFromtis;
        public List<string> FormatosDeBoleto { get; }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// With BancoItauCob444FrtsPropriedadeDaLicenca this is NaoDefinido: it is set in that
        /// constructor and the property there is get-only.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
        public string CodigoDoLayout => "341_Cnab444_FRTS";
        public string DescricaoDoLayout => "Banco FIDC Fromtis como Correspondente Itau CNAB444";
        /// <summary>
        /// CodigosDeBanco and Paises build a fresh list on every read, so changes a caller makes to
        /// the returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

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
