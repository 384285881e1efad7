/*
 * Describes the Banco Safra CNAB240 collection-remittance layout, with bank code 422, for Brazil.
 * The constructor builds the Safra table holder, the licence property object, two wallets and
 * three boleto formats once. The lookup methods pass straight through to the table holder, and the
 * boleto modality is read from the licence property.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240
{
    public class BancoSafraCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Single table holder created in the constructor; every lookup method below delegates to
        /// it, so all species, occurrence and remittance-action data come from that one instance.
        /// </summary>
        private readonly TabelasDoBancoSafra240 _tabelasBancoSafra;        

        public BancoSafraCob240Layout()
        {
            _tabelasBancoSafra = new TabelasDoBancoSafra240();
            PropriedadeDaLicenca = new BancoSafraCobPropriedadeDaLicenca();
            // Wallet codes 01 and 02 are the only ones this layout lists.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() {Codigo = "01", Nome = "01  - Cobrança Simples", Tipo = "1"},
                new Carteira() {Codigo = "02", Nome = "02  - Cobrança Vinculada", Tipo = "2"},            
            };

            FormatosDeBoleto = new List<string>()
            {
                "422_Boleto",
                "422_BoletoLogoBancoRecibo",
                "422_BoletoComprovanteEntrega"
            };
        }       

        public string CodigoDoLayout => "422_Cnab240";
        public string DescricaoDoLayout => "Banco Safra CNAB240";

        /// <summary>
        /// Each read returns a new list, so changes a caller makes to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>()
        {
            "422"
        };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSafra.ObterSiglaEspeciesDeDocumentos(); 
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSafra.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSafra.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSafra.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
