/*
 * Describes the Banco Industrial CNAB240 billing-remittance layout for bank code 604 through
 * ILayoutDeCobranca. The constructor builds a table holder, a license-property object, eight
 * carteiras and two boleto formats. The other members return constants, pass through to the table
 * holder, or read from the license object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240
{
    public class BancoIndustrialCob240Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Built once per layout, so every Obter call on one instance asks the same table object.
        /// </summary>
        private readonly TabelasDoBancoIndustrialCob240 _tabelasBancoIndustrial;

        public BancoIndustrialCob240Layout()
        {
            _tabelasBancoIndustrial = new TabelasDoBancoIndustrialCob240();

			PropriedadeDaLicenca = new BancoIndustrialCobPropriedadeDaLicenca240();

            // All eight carteiras carry Tipo "1", and the list keeps the written order, so 144
            // comes after 180 when enumerated.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() { Codigo = "100", Nome = "COBRANÇA A CARGO DO BANCO CEDENTE, SEM EMISSÃO", Tipo = "1" },
                new Carteira() { Codigo = "101", Nome = "COBRANÇA EXPRESSA – CARNÊ", Tipo = "1" },
                new Carteira() { Codigo = "108", Nome = "DIRETA EMISSÃO INTEGRAL CARNÊ", Tipo = "1" },
                new Carteira() { Codigo = "110", Nome = "DIRETA SEM EMISSÃO", Tipo = "1" },
                new Carteira() { Codigo = "112", Nome = "COBRANÇA REGISTRADA", Tipo = "1" },
                new Carteira() { Codigo = "121", Nome = "COBRANÇA EXPRESSA – BLOQUETE", Tipo = "1" },
                new Carteira() { Codigo = "180", Nome = "DIRETA EMISSÃO INTEGRAL", Tipo = "1" },
                new Carteira() { Codigo = "144", Nome = "COBRANCA REGISTRADA – CARNÊ", Tipo = "1" },
			};
            FormatosDeBoleto = new  List<string>() { "604_Boleto", "604_BoletoComprovanteEntrega" };
        }

        public string CodigoDoLayout => "604_CNAB240";

        public string DescricaoDoLayout => "Banco Industrial CNAB240";

        /// <summary>
        /// Expression-bodied, so each read builds a new list, and changes to a returned list do not
        /// reach later reads; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "604" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// The To extension turns the remittance enum member into its int value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasBancoIndustrial.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasBancoIndustrial.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasBancoIndustrial.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasBancoIndustrial.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// The license object built in the constructor sets NaoDefinido and has no setter, so this
        /// layout reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
