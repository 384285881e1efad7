/*
 * Describes the CNAB240 billing layout for bank code 748: fixed identifiers, one wallet and five
 * boleto format names are set in the constructor. Every lookup method passes straight through to a
 * TabelasDoBancoSicredi240 instance. The constructor also creates the license properties object,
 * and ModalidadeDeBoleto reads through to it on each access.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    /// <summary>
    /// Layout CNAB240
    /// </summary>
    public class BancoSicrediCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        readonly TabelasDoBancoSicredi240 _tabelasDoBancoSicredi;

        public BancoSicrediCob240Layout()
        {
            // The layout creates this table object once, and all four lookup methods below share
            // it, returning whatever it builds.
            _tabelasDoBancoSicredi = new TabelasDoBancoSicredi240();

            PropriedadeDaLicenca = new BancoSicrediCobPropriedadeDaLicenca();

            // Only one wallet is offered, and both its Codigo and Tipo are "1".
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "1",
                    Nome =" Cobrança Com Registrada",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string>()
            {                
                "748_Boleto",
                "748_BoletoLogoBancoRecibo",
                "748_BoletoComprovanteEntrega",
                "748_BoletoLogoBancoReciboComPIX",
                "748_BoletoLogoBancoReciboComPIX_V2"
            };
        }


        #region Propriedades

        public string CodigoDoLayout => "748_CNAB240";

        public string DescricaoDoLayout => "Banco Sicredi CNAB240 - Com PIX QrCode";

        /// <summary>
        /// This property is expression-bodied, so each read builds a new list, and changes a caller
        /// makes to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "748" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// The generic remittance layout type is stored as an enum and exposed as its int value
        /// through the To extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        #endregion


        #region métodos

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoSicredi.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoSicredi.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoSicredi.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoSicredi.ObterEspeciesDeDocumentos();
        }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        #endregion

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Nothing is stored here; the value always comes from the license properties object set in
        /// the constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

    }
}
