/*
 * Describes the Banrisul CNAB240 billing layout by exposing fixed identifiers, the portfolios, the
 * boleto formats and lookup tables. The constructor builds one table object, and every Obter
 * method hands its request to it. Carteiras and FormatosDeBoleto are built once per instance,
 * while CodigosDeBanco and Paises return a new list on every read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240
{
    public class BancoBanrisulCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        #region campos

        /// <summary>
        /// Set only in the constructor and shared by all four lookup methods, so they see the same
        /// tables for the life of the layout.
        /// </summary>
        private readonly TabelasDoBancoBanrisul240 _tabelasBancoBanrisul240;

        public BancoBanrisulCob240Layout()
        {
            _tabelasBancoBanrisul240 = new TabelasDoBancoBanrisul240();
            PropriedadeDaLicenca = new BancoBanrisulCobPropriedadeDaLicenca();
            // Each portfolio's Tipo is the last digit of its Codigo; for example, "03" has Tipo
            // "3".
            Carteiras = new List<ICarteira>()
            {
                new Carteira() {Codigo = "01", Nome = "01  - Cobrança Simples", Tipo = "1"},
                new Carteira() {Codigo = "02", Nome = "02  - Cobrança Vinculada", Tipo = "2"},
                new Carteira() {Codigo = "03", Nome = "03  - Cobrança Caucionada ", Tipo = "3"},
                new Carteira() {Codigo = "04", Nome = "04  - Cobrança Descontada", Tipo = "4"}

            };
            FormatosDeBoleto = new List<string>()
            {
                "041_Boleto", "041_BoletoLogoBancoRecibo"
            };
        }

        #endregion

        #region propriedades

        public string CodigoDoLayout => "041_Cnab240";

        public string DescricaoDoLayout => "Banco Banrisul CNAB240";

        /// <summary>
        /// A new list is built on each access, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "041" };

        public List<string> Paises => new List<string>() { "BR" };

        public int TipoLayout =>
            EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        #endregion

        /// <summary>
        ///     retorna uma descrição da sigla correspondente a espécie do documento
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoBanrisul240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoBanrisul240.OcorrenciaBancarias();
        }


        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoBanrisul240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoBanrisul240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through PropriedadeDaLicenca on every call rather than stored, so it always follows
        /// the licence object created in the constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
