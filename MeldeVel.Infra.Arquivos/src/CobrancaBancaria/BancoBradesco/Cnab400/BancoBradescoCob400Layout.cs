/*
 * Describes the Bradesco CNAB 400 collection layout as fixed metadata: layout code, bank "237",
 * country "BR", a remittance layout type, the accepted carteiras and the boleto format names. The
 * constructor builds the carteira and format lists once and creates the license properties and a
 * TabelasDoBancoBradescoCob400 instance. Species, acronym, occurrence and remittance-action
 * lookups all delegate to that table object. ModalidadeDeBoleto is read through
 * PropriedadeDaLicenca, so it relies on the constructor having set that property.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400
{
    public class BancoBradescoCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Shared source for every table lookup below; created once per layout instance and never
        /// replaced.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;
        public BancoBradescoCob400Layout()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Every carteira here has Tipo "1" and a two-digit Codigo string; codes 19 and 28
            // share the same display name, so callers must tell them apart by Codigo.
            Carteiras = new List<ICarteira>
            {
                new Carteira() { Codigo = "01",  Nome = "Carteira 01", Tipo = "1"},
                new Carteira() { Codigo = "02",  Nome = "Carteira 02", Tipo = "1"},
                new Carteira() { Codigo = "04",  Nome = "Cobrança Carteira 04", Tipo = "1"},
                new Carteira() { Codigo = "09",  Nome = "Cobrança Registrada", Tipo = "1"},
                new Carteira() { Codigo = "12",  Nome = "Cobrança Carteira 12", Tipo = "1"},
                new Carteira() { Codigo = "19",  Nome = "Carteira Com Registro", Tipo = "1"},
                new Carteira() { Codigo = "26",  Nome = "Cobrança Carteira 26", Tipo = "1"},
                new Carteira() { Codigo = "28",  Nome = "Carteira Com Registro", Tipo = "1"},
            };
            // Format names all carry the "237_" bank prefix; the two PIX variants exist only in
            // this layout, not in the PagarMe API one.
            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
                "237_BoletoLogoBancoReciboComPIX",
                "237_BoletoLogoBancoReciboComPIX_V2"
            };
        }

        public string CodigoDoLayout => "237_Cnab400";

        public string DescricaoDoLayout => "Banco Bradesco CNAB400";

        /// <summary>
        /// Builds a new list on each read, so a caller that changes the result does not affect
        /// later reads.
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

        public List<string> FormatosDeBoleto
        {
            get;
        }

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
        /// Passes through whatever modality the license properties report, with no value of its
        /// own.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
