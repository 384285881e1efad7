using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF
{
    /// <summary>
    /// This layout reuses the Santander CNAB400 tables through TabelasDoBancoSantanderSof400. It
    /// reports bank code 033 even though the portfolio names refer to the correspondent.
    /// </summary>
    public class BancoSantanderCob400LayoutIxmevik : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoSantanderSof400 _tabelasBancoSantander;

        public BancoSantanderCob400LayoutIxmevik()
        {
            // The tables object is created once per layout instance. Every lookup method below
            // delegates to it, so their contents come from that class.
            _tabelasBancoSantander = new TabelasDoBancoSantanderSof400();
            PropriedadeDaLicenca = new BancoSantanderCob400PropriedadeDaLicencaIxmevik();
            // Portfolio codes are 1, 2, 3 and 5; there is no 4. All four share Tipo "4".
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "1", Nome = "Banco Ixmevik como Correspondente Santander - COBRANCA NORMAL COM EMISSÃO DE BLOQUETES", Tipo = "4" },
                new Carteira { Codigo = "2", Nome = "Banco Ixmevik como Correspondente Santander - COBRANCA ELETRONICA COM REGISTRO", Tipo = "4" },
                new Carteira { Codigo = "3", Nome = "Banco Ixmevik como Correspondente Santander - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO", Tipo = "4" },
                new Carteira { Codigo = "5", Nome = "Banco Ixmevik como Correspondente Santander - COBRANÇA RÁPIDA COM REGISTRO", Tipo = "4" },
            };
            // These strings select boleto templates by name. Each one must match a template name
            // exactly.
            FormatosDeBoleto = new List<string>()
            {
                "033_Boleto",
                "033_BoletoComprovanteEntrega",
                "033_BoletoLogoBancoReciboComPIX",
                "033_BoletoLogoBancoReciboComPIX_V2",
            };
        }

        /// <summary>
        /// Código interno do layout.
        /// </summary>
        public string CodigoDoLayout => "033_CNAB400_SOF";

        /// <summary>
        /// Nome completo do layout.
        /// </summary>
        public string DescricaoDoLayout => "Banco Ixmevik como Correspondente Santander CNAB400";

        /// <summary>
        /// Banco pode ter mais de um codigo de banco... Ex: 248 e 033.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "033" };

        /// <summary>
        /// Coloca o país ou países onde o banco existe.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Layouts da CNAB400 possuem o registro Header e o Trailer que são opcionais, porém nem todos os
        /// bancos suportam estes registros, assim para cada tipo de layout Header não é aceito e para outros sim.
        /// 
        /// Para os tipos de layouts de Cobrança Mensagem e Info Layout estes registros não são permitidos, assim,
        /// para estes tipos sempre vai retornar falso.
        /// 
        /// Bancos que suportem registros opcionais coloque o Tipo de Layout como Cobrança Normal.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Verificar Tabelas - Arquivo Retorno.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // The same delegation applies to the methods below. No data is copied or filtered
            // here.
            return _tabelasBancoSantander.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>
        /// Obter OcorrenciaBancaria.
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander.OcorrenciaBancarias();            
        }

        /// <summary>
        /// Lista de layouts de boleto para comp.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Obtém todas as ações possíveis (movimento de remessa) para este layout.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander.ObterAcoesDaRemessa();
        }

        /// <summary>
        /// Obtém a especie dos documentos.
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander.ObterEspeciesDeDocumentos();
        }

        /// <summary>
        /// Propriedades do layout para a tela.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        /// <summary>
        /// Carteiras and FormatosDeBoleto are set only in the constructor. Code that receives these
        /// lists can still change them in place.
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// This reads through PropriedadeDaLicenca, which the constructor always sets. It therefore
        /// always yields NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }


    /// <summary>
    /// These are the screen labels and masks for the license settings of this layout.
    /// </summary>
    public class BancoSantanderCob400PropriedadeDaLicencaIxmevik : IPropriedadeDaLicenca
    {
        public BancoSantanderCob400PropriedadeDaLicencaIxmevik()
        {
            // Every list starts empty rather than null, so callers can enumerate them without a
            // null check.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Codigo de Transmissão";
        public string OutrasInformacao2Label => "Modalidade da Carteira";

        /// <summary>
        /// The empty mask leaves the transmission code unformatted. The portfolio modality gets a
        /// three-digit mask.
        /// </summary>
        public string OutrasInformacao1Mascara => "";

        public string OutrasInformacao2Mascara => "000";

        /// <summary>
        /// The third extra field has no label or mask. Only two extra fields are shown.
        /// </summary>
        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        ///Layouts de boleto interno para impressão.
        public List<string> LayoutsDeBoleto { get; set; }

        ///Layouts de remessa para multipled.
        public List<string> LayoutsDeRemessa { get; set; }

        ///Layouts de retornos para multipled.
        public List<string> LayoutsDeRetorno { get; set; }

        //Lista dos Documentos do Banco Santander
        public List<KeyValuePair<string, string>> Documentos { get; set; }

        //Lista das ações de remessa do Banco Santander
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "PSK (Código do Cliente)";

        /// <summary>
        /// In these masks each 0 stands for one digit. The branch mask is four digits plus a check
        /// digit, the account nine plus one, Nosso Número twelve and PSK seven.
        /// </summary>
        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        public string NossoNumeroMascara => "000000000000";

        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "033";
        public string BancoNumero => "033";

        public bool TemSacadorAvalista => false;

        //Nos bancos que possui o beneficiario (cedente) e o emitente (sacador), tem que possibilitar a alteração do beneficiario (emitente se tiver).
        public bool AlterarBeneficiario => true;

        /// <summary>
        /// This has only a getter and is set in the constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        /// <summary>
        /// PIX key entry is off for this layout, even though the format list includes PIX slip
        /// templates.
        /// </summary>
        public bool HabilitaChavePix => false;
    }
}
