/*
 * Describes a CNAB 400 collection layout for bank code 237 operated through a correspondent. It
 * exposes the layout's identity, wallets, slip formats and code tables. Lists and license
 * properties are built once in the constructor. Each table lookup is forwarded to a private tables
 * object.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF
{
    public class BancoBradescoCob400LayoutIxmevik : ILayoutDeCobranca,ILayoutBancario
    {
        /// <summary>
        /// Each layout instance gets its own tables object. The four table methods below only
        /// delegate to it.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

        public BancoBradescoCob400LayoutIxmevik()
        {
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Both wallets share Tipo "1" and differ in Codigo, "09" and "19", and name. This list
            // is created once, so changes made through Carteiras persist for this instance.
            Carteiras = new List<ICarteira>
            {

                new Carteira
                {
                    Codigo = "09",
                    Nome =   "Banco Ixmevik como Correspondente  - Cobrança Registrada",
                    Tipo =   "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Banco Ixmevik como Correspondente  - Carteira Com Registro",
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
        
        public string CodigoDoLayout => "237_CNAB400_SOF";
        public string DescricaoDoLayout => "Banco Ixmevik como Correspondente Bradesco CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so callers can change what
        /// they get without affecting the layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoBradesco.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Read through PropriedadeDaLicenca, which the constructor assigns before any member can
        /// be used.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
