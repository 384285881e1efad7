/*
 * Describes the CNAB400 collection layout for bank 329: its code, description, bank and country
 * lists, three wallets and two boleto formats. Species, abbreviations, remittance actions and bank
 * occurrences all come from one tables instance created in the constructor. The licence properties
 * object exposed here is where the boleto processor reads its masks.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400
{
    public class BancoQiSociedadeCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoQiSociedadeCob400 _tabelasDoBancoQiSociedadeCob400;

        public BancoQiSociedadeCob400Layout()
        {
            _tabelasDoBancoQiSociedadeCob400 = new TabelasDoBancoQiSociedadeCob400();
            PropriedadeDaLicenca = new BancoQiSociedadeCobPropriedadeDaLicenca();

            // All three wallets have Tipo "1"; the wallet code is what the processor pads to two
            // digits for the free field and the nosso número digit.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "16", Nome = "Carteira 16", Tipo = "1" },
                new Carteira { Codigo = "09", Nome = "Carteira 09", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Carteira 19", Tipo = "1" },
            };
            FormatosDeBoleto = new List<string> { "329_Boleto", "329_BoletoComprovanteEntrega" };
        }

        public string CodigoDoLayout => "329_CNAB400";
        public string DescricaoDoLayout => "Banco QI Sociedade de Credito CNAB400";
        /// <summary>
        /// A new list is built on every read, so changes made to a returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"329"};
        public List<string> Paises => new List<string> {"BR"};
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoQiSociedadeCob400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoQiSociedadeCob400.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoQiSociedadeCob400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoQiSociedadeCob400.ObterEspeciesDeDocumentos();
        }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards to the licence properties, which fix it at NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
