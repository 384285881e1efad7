/*
 * Describes the HSBC-correspondent variant of the Bradesco CNAB400 collection layout through
 * ILayoutDeCobranca. It holds fixed codes and descriptions, plus the two carteiras and three
 * boleto print formats built once in the constructor. Species, occurrence and remittance-action
 * tables are not defined here; each call fetches them from a TabelasDoBancoBradescoCob400
 * instance, so they are the shared Bradesco CNAB400 tables. ModalidadeDeBoleto reads through to
 * PropriedadeDaLicenca, so the constructor must assign that object before the property is used.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC
{
    public class BancoBradescoCob400LayoutHsbc : ILayoutDeCobranca
    {
        /// <summary>
        /// Shared Bradesco CNAB400 tables; each table method below delegates to it.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutHsbc()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoPropriedadeDaLicencaHsbc();

            // Both carteiras share name and Tipo "2" and differ only in Codigo, one with two
            // digits and one with three.
            Carteiras = new List<ICarteira>()
            {
                new Carteira(){Codigo = "09",  Nome = "HSBC Correspondente Bradesco", Tipo = "2" },
                new Carteira(){Codigo = "021", Nome = "HSBC Correspondente Bradesco", Tipo = "2" }
            };

            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto_Hsbc",
                "237_BoletoComprovanteEntrega_Hsbc",
                "237_BoletoLogoBancoRecibo_Hsbc"
            };
        }

        public string CodigoDoLayout { get { return "237_CNAB400_HSBC"; } }
        public string DescricaoDoLayout { get { return "HSBC Correspondente Bradesco CNAB400"; } }

        /// <summary>
        /// A new list is built on each read, so a caller changing it does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco { get { return new List<string>() { "237", }; } }
        public List<string> Paises { get { return new List<string>() { "BR" }; } }

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() { return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos(); }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() { return _tabelasDoBancoBradesco.OcorrenciaBancarias(); }
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() { return _tabelasDoBancoBradesco.ObterAcoesDaRemessa(); }
        public Dictionary<string, string> ObterEspecieDocumento() { return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos(); }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => PropriedadeDaLicenca.ModalidadeDeBoleto; }
    }
}
