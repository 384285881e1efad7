/*
 * Describes the Bradesco CNAB400 layout for the Rubi correspondent: its layout code, bank code
 * 237, country BR, a remittance layout type, one carteira (09) and three boleto print formats. The
 * constructor fills the tables object, the license property, the carteira list and the formats
 * before any member is read. Every table lookup is passed through to the generic Bradesco CNAB400
 * tables. The boleto modality is read from the license property at each access.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI
{
    public class BancoBradescoCob400LayoutRubi : ILayoutDeCobranca
    {
        /// <summary>
        /// All four lookup methods go through this instance, so they answer from the generic
        /// Bradesco CNAB400 tables, not from the Rubi tables that the remittance generator uses for
        /// species codes.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutRubi()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Rubi Fomento Mercantil Carteira 09 Correspondente Bradesco",
                    Tipo = "1",
                },
            };

            FormatosDeBoleto = new List<string>
            {
              "237_Boleto",
              "237_BoletoComprovanteEntrega",
              "237_BoletoLogoBancoRecibo"
            };
        }
        

        public string CodigoDoLayout { get; } = "237_CNAB400_RUBI";
        public string DescricaoDoLayout { get; } = "Rubi Fomento Mercantil Correspondente Bradesco CNAB400";

        /// <summary>
        /// Built anew on every read, so a caller that edits the returned list changes nothing kept
        /// by the layout; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout { get; } = EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Relies on PropriedadeDaLicenca, which the constructor sets, so this is never read before
        /// it exists.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
