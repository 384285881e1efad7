/*
 * Describes the Banco Guanabara CNAB400 remittance layout for portfolio 041 to the rest of the
 * system. It exposes the layout code and description, bank code "612", country "BR", one portfolio
 * entry and one boleto format code. Document species, bank occurrences and remittance actions all
 * come from the single Guanabara table object created in the constructor. The boleto modality is
 * read through from the license-property object built alongside it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira041
{
    public class BancoGuanabaraCob400Carteira041Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Shared lookup tables that back every Obter... method here, so all of them answer from
        /// the same source.
        /// </summary>
        private readonly TabelasDoBancoGuanabaraCob400 _tabelasDoBancoGuanabara;

        public BancoGuanabaraCob400Carteira041Layout()
        {
            _tabelasDoBancoGuanabara = new TabelasDoBancoGuanabaraCob400();

            PropriedadeDaLicenca = new BancoGuanabaraCobCarteira041PropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "041",
                    Nome = "Cobrança Vículada - Como Correspondente Santander",
                    Tipo = "3"
                }
            };

            FormatosDeBoleto = new List<string> { "033_Boleto" };
        }

        public string CodigoDoLayout => "612_CNAB400_041";
        public string DescricaoDoLayout => "Banco Guanabara CNAB400 como Correspondente Santander";
        public List<string> CodigosDeBanco => new List<string> { "612" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converts the generic remittance enum member to its integer, so consumers compare a
        /// number rather than the enum.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => _tabelasDoBancoGuanabara.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
            => _tabelasDoBancoGuanabara.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get;}

        public Dictionary<string, string> ObterAcoesRemessa()
            => _tabelasDoBancoGuanabara.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento()
            => _tabelasDoBancoGuanabara.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads through to PropriedadeDaLicenca, which the constructor always sets, so with that
        /// license class it is always NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
