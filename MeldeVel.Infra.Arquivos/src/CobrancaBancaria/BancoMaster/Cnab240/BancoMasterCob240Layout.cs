using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240
{
    /// <summary>
    /// Layout CNAB 240 posições do Banco Master
    /// </summary>
    public class BancoMasterCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Holds the code tables the public lookup methods return.
        /// </summary>
        private readonly TabelasDoBancoMasterCob240 _tabelasBancoMaster;

        /// <summary>
        /// Inicializa o layout CNAB240 do Banco Master.
        /// </summary>
        public BancoMasterCob240Layout()
        {
            _tabelasBancoMaster = new TabelasDoBancoMasterCob240();

            // Created once, so every read of PropriedadeDaLicenca returns this same instance.
            PropriedadeDaLicenca = new BancoMasterCobPropriedadeDaLicenca();
            // Portfolios this layout accepts. Code is padded to 3 for the sequence-number digit
            // and used as stored in the free field.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() { Codigo = "02", Nome = "Cobrança Carteira 02", Tipo = TipoDeCarteiraMaster.CobrancaSimples },
                new Carteira() { Codigo = "04", Nome = "Cobrança Carteira 04", Tipo = TipoDeCarteiraMaster.CobrancaSimples },
                new Carteira() { Codigo = "09", Nome = "Cobrança Registrada", Tipo = TipoDeCarteiraMaster.CobrancaSimples },
                new Carteira() { Codigo = "12", Nome = "Cobrança Carteira 12", Tipo = TipoDeCarteiraMaster.CobrancaSimples },
                new Carteira() { Codigo = "19", Nome = "Carteira Com Registro", Tipo = TipoDeCarteiraMaster.CobrancaSimples },
            };
            
            // Slip format names for this bank, each prefixed with the bank code.
            FormatosDeBoleto = new List<string>
            {
                "243_Boleto",
                "243_BoletoComprovanteEntrega",
                "243_BoletoLogoBancoRecibo"
            };
        }

        /// <summary>
        /// Código do layout.
        /// </summary>
        /// <return>"243_Cnab240"</return>
        /// <method>
        /// CodigoDoLayout
        /// </method>
        public string CodigoDoLayout => "243_Cnab240";

        /// <summary>
        /// Descrição do layout.
        /// </summary>
        /// <return>"Banco Master CNAB240"</return>
        /// <method>
        /// DescricaoDoLayout
        /// </method>
        public string DescricaoDoLayout => "Banco Master CNAB240";

        /// <summary>
        /// Lista de códigos de bancos compatíveis.
        /// </summary>
        /// <return>Lista contendo "243"</return>
        /// <method>
        /// CodigosDeBanco
        /// </method>
        public List<string> CodigosDeBanco => new List<string>() { "243" };

        /// <summary>
        /// Lista de países suportados.
        /// </summary>
        /// <return>Lista contendo "BR"</return>
        /// <method>
        /// Paises
        /// </method>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Tipo de layout.
        /// </summary>
        /// <return>LayoutCobrancaRemessa</return>
        /// <method>
        /// TipoLayout
        /// </method>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Obtém siglas de espécies de documentos.
        /// </summary>
        /// <return>Dicionário com sigla e espécie</return>
        /// <method>
        /// ObterSiglaEspeciesDeDocumentos
        /// </method>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // The processor looks up a document's type here. Types with no entry keep their own
            // value.
            return _tabelasBancoMaster.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>
        /// Obtém ocorrências bancárias.
        /// </summary>
        /// <return>Lista de ocorrências bancárias</return>
        /// <method>
        /// ObterOcorrenciaBancarias
        /// </method>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoMaster.OcorrenciaBancarias();
        }

        /// <summary>
        /// Lista de formatos de tipo de boleto.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Obtém ações da remessa.
        /// </summary>
        /// <return>Dicionário com ação e descrição</return>
        /// <method>
        /// ObterAcoesRemessa
        /// </method>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            // Remittance actions come from the bank's code tables, not from the empty
            // AcoesDaRemessa list in the license properties.
            return _tabelasBancoMaster.ObterAcoesDaRemessa();
        }

        /// <summary>
        /// Obtém espécies de documentos.
        /// </summary>
        /// <return>Dicionário com sigla e espécie</return>
        /// <method>
        /// ObterEspecieDocumento
        /// </method>
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoMaster.ObterEspeciesDeDocumentos();
        }

        /// <summary>
        /// Propriedade da licença do layout Banco Master CNAB240.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        /// <summary>
        /// Lista de carteiras disponíveis.
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Modalidade de boleto.
        /// </summary>
        /// <return>ModalidadeDeBoleto</return>
        /// <method>
        /// ModalidadeDeBoleto
        /// </method>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => this.PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
