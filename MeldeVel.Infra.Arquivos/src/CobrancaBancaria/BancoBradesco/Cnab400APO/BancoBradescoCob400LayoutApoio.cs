/*
 * Describes a CNAB400 remittance collection layout for bank code 237 and country BR. The
 * constructor sets up its fixed codes, two portfolios and three slip formats once. The species,
 * occurrence and remittance-action lookups go to a tables object kept for the instance's lifetime.
 * The slip modality is read from the license property. Both objects are assigned in the
 * constructor, so every delegating member can rely on them.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO
{
    public class BancoBradescoCob400LayoutApoio : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutApoio()
        {
            _tabelasDoBancoBradesco = new();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // Both portfolios share the same name and type and differ only by Codigo, so a caller
            // choosing one must match on the code.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                     Codigo = "09",
                     Nome = "Apoio Securitizadora Correspondente Bradesco",
                     Tipo = "1"
                },
                new Carteira
                {
                     Codigo = "19",
                     Nome = "Apoio Securitizadora Correspondente Bradesco",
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

        public string CodigoDoLayout { get => "237_CNAB400_APO"; }
        public string DescricaoDoLayout { get => "Apoio Securitizadora Correspondente Bradesco CNAB400"; }
        /// <summary>
        /// These getters build a new list on every access, so a caller's changes to the returned
        /// list are not kept. Carteiras and FormatosDeBoleto return the same list each time.
        /// </summary>
        public List<string> CodigosDeBanco => new() { "237" };
        public List<string> Paises { get => new() { "BR" }; }
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoBradesco.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => PropriedadeDaLicenca.ModalidadeDeBoleto; }
    }
}
