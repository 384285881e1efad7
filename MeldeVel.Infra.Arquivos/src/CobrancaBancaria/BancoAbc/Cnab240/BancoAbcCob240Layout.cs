/*
 * Describes the CNAB240 collection layout for bank code 246: fixed identifiers, country and layout
 * type, three accepted carteiras, one boleto format and the license properties. Table lookups are
 * forwarded to one TabelasDoBancoAbc instance created with the layout. ModalidadeDeBoleto is read
 * through the license properties rather than stored here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240
{
    public class BancoAbcCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout, and every Obter... method delegates to it, so all lookups share
        /// this one instance.
        /// </summary>
        private readonly TabelasDoBancoAbc _tabelasBancoAbc;

        public BancoAbcCob240Layout()
        {
            _tabelasBancoAbc = new TabelasDoBancoAbc();
            PropriedadeDaLicenca = new BancoAbcCob240PropriedadeDaLicenca();
            // Each carteira has a three-character Codigo, which the boleto processor pads to three
            // digits for the free field and the nosso número.
            Carteiras = new List<ICarteira>
            {
                new Carteira() { Codigo = "112", Nome = "112 - COBRANÇA REGISTRADA", Tipo = "1"},
                new Carteira() { Codigo = "110", Nome = "110 - DIRETA SEM EMISSÃO", Tipo = "1"},
                new Carteira() { Codigo = "100", Nome = "100 - COBRANÇA A CARGO DO BANCO CEDENTE, SEM EMISSÃO", Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>() { "246_Boleto" };
        }

        public string CodigoDoLayout { get { return "246_Cnab240"; } }
        public string DescricaoDoLayout { get { return "Banco ABC CNAB240"; } }
        /// <summary>
        /// A new list is built on each read, so changes a caller makes to it do not carry over.
        /// </summary>
        public List<string> CodigosDeBanco { get { return new List<string> { "246" }; } }
        public List<string> Paises { get { return new List<string> { "BR" }; } }
        public int TipoLayout { get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); } }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoAbc.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoAbc.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoAbc.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoAbc.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
