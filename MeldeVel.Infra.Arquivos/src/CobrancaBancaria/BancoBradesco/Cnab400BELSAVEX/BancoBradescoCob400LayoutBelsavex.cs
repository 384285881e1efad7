/*
 * Describes one bank collection layout to the rest of the program through ILayoutDeCobranca. It
 * exposes fixed identity values: layout code, description, bank code, country and layout type. The
 * constructor builds, once, a list of two carteiras and three boleto format names. Every table
 * lookup forwards to a single tables object that the constructor also creates. ModalidadeDeBoleto
 * is read through the license property, which the constructor sets, so a constructed instance
 * always has both available.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX
{
    public class BancoBradescoCob400LayoutBelsavex : ILayoutDeCobranca
    {
        /// <summary>
        /// Single source for all four table lookups; the same instance answers every call, and this
        /// layout adds no tables of its own.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutBelsavex()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Carteira codes stay two-character strings so the leading zero is kept, and both
            // entries share Tipo "1".
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "09",
                    Nome = "Banco Tokio Mitsubish como Correspondente Bradesco - Cobrança Registrada",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Banco Tokio Mitsubish como Correspondente Bradesco - Carteira Com Registro",
                    Tipo = "1"
                }
            };

            // Every format name carries the same bank code prefix that CodigosDeBanco reports.
            FormatosDeBoleto = new List<string>
                {
                    "237_Boleto",
                    "237_BoletoComprovanteEntrega",
                    "237_BoletoLogoBancoRecibo"
                };
        }

        public string CodigoDoLayout => "237_CNAB400_MKM";

        public string DescricaoDoLayout => "Banco Tokio Mitsubish como Correspondente Bradesco CNAB400";

        /// <summary>
        /// Expression-bodied, so each read builds a new list; a caller that adds to it changes
        /// nothing the next caller sees. Paises below behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Registers this layout under the remittance layout type, converting the enum member to
        /// its int value.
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
        /// Reads through PropriedadeDaLicenca, so it reports whatever modality the license object
        /// created in the constructor holds.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
