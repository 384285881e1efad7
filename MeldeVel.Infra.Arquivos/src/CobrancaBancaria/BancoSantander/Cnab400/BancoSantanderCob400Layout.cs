/*
 * Describes the Santander CNAB400 billing layout to the rest of the program. It has a fixed
 * identity: code "033_Cnab400", bank 033, country BR and the remittance layout type. It also lists
 * five carteiras and four boleto formats. The occurrence, document-species and remittance-action
 * tables come from one TabelasDoBancoSantander400 instance created with the layout, and the boleto
 * modality is read from the license-property object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400
{
    public class BancoSantanderCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Single table source that backs all four Obter methods, so each call builds its result
        /// from the same instance.
        /// </summary>
        private readonly TabelasDoBancoSantander400 _tabelasBancoSantander;

        public BancoSantanderCob400Layout()
        {
            _tabelasBancoSantander = new TabelasDoBancoSantander400();
            PropriedadeDaLicenca = new BancoSantanderCob400PropriedadeDaLicenca();
            // All five carteiras share Tipo "1", and each Nome starts with its own Codigo.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "1", Nome = "1 - COBRANCA ELETRONICA COM REGISTRO", Tipo = "1" },
                new Carteira { Codigo = "3", Nome = "3 - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO", Tipo = "1" },
                new Carteira { Codigo = "5", Nome = "5  COBRANÇA RÁPIDA COM REGISTRO", Tipo = "1" },
                new Carteira { Codigo = "6", Nome = "6  PENHOR RÁPIDA", Tipo = "1" },
                new Carteira { Codigo = "7", Nome = "7  DESCONTO ELETRÔNICO", Tipo = "1" }
            };
            FormatosDeBoleto = new List<string>
            {
                "033_Boleto",
                "033_BoletoComprovanteEntrega",
                "033_BoletoLogoBancoReciboComPIX",
                "033_BoletoLogoBancoReciboComPIX_V2",
            };
        }
        public string CodigoDoLayout => "033_Cnab400";
        public string DescricaoDoLayout => "Banco Santander CNAB400";
        public List<string> CodigosDeBanco => new List<string> { "033" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Exposes the generic remittance layout type as an int through the To&lt;int&gt;
        /// extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() =>
            _tabelasBancoSantander.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() =>
            _tabelasBancoSantander.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() =>
            _tabelasBancoSantander.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// PropriedadeDaLicenca is only assigned in the constructor, and that object's modality is
        /// fixed at NaoDefinido, so this property always returns NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
