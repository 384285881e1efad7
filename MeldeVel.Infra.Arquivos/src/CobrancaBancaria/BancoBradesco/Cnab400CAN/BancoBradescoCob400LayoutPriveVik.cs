/*
 * Describes one CNAB400 remittance layout for bank code 237 to the rest of the program. It exposes
 * fixed identity values (layout code, description, bank codes, country), one wallet entry and
 * three boleto format names. The document-species, occurrence and remittance-action lookups are
 * all delegated to a single tables object created in the constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN
{
    public class BancoBradescoCob400LayoutPriveVik : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly CobrancaBancaria.BancoBradesco.Cnab400.TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutPriveVik()
        {
            _tabelasDoBancoBradesco = new CobrancaBancaria.BancoBradesco.Cnab400.TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "09", Nome = "PriveVik Correspondente Bradesco", Tipo = "1" }
            };
            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_Cnab400CAN";
        public string DescricaoDoLayout => "PriveVik Correspondente Bradesco CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every access, so a caller that changes the
        /// returned list does not change what the next call returns. Carteiras and
        /// FormatosDeBoleto, by contrast, hand back the same list instance each time, so changes to
        /// them persist.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoBradesco.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Reads through to the licence-property object set in the constructor, so its value
        /// follows whatever that object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
