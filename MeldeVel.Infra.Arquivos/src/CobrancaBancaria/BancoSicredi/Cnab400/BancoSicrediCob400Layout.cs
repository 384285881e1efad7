/*
 * Declares the Sicredi CNAB400 billing layout: its code, description, bank code, country, generic
 * layout type, boleto print formats and a single carteira. Lookups for document species, their
 * siglas, remittance actions and bank occurrences go to one TabelasDoBancoSicredi400 created with
 * the layout, while license properties and the boleto modality come from a
 * BancoSicrediCobPropriedadeDaLicenca.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    public class BancoSicrediCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoSicredi400 _tabelasDoBancoSicredi;

        public BancoSicrediCob400Layout()
        {
            _tabelasDoBancoSicredi = new TabelasDoBancoSicredi400();
            PropriedadeDaLicenca = new BancoSicrediCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    // Code and type are both "1"; the boleto processor puts the first character of
                    // each at the start of the free field.
                    Codigo = TipoDeCarteiraSicredi.CobrancaSimples,
                    Nome = " Cobrança Com Registrada",
                    Tipo = TipoDeCarteiraSicredi.CobrancaSimples,
                },
            };

            // Names of the boleto templates available to this layout, all prefixed with the bank
            // code 748.
            FormatosDeBoleto = new List<string>
            {
                "748_Boleto",
                "748_BoletoLogoBancoRecibo",
                "748_BoletoComprovanteEntrega",
                "748_BoletoLogoBancoReciboComPIX",
                "748_BoletoLogoBancoReciboComPIX_V2",
            };

        }

        public string CodigoDoLayout => "748_CNAB400";
        public string DescricaoDoLayout => "Banco Sicredi CNAB400";
        public List<string> CodigosDeBanco => new List<string> { "748" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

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
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Delegates to the license object, whose modality is fixed at NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
