/*
 * Maps one row of IV_IB_CompanyLocal through LinqToDB into a company's settings for e-mail,
 * printing, output folders, boleto generation, third-party NF-e and WhatsApp messaging. Properties
 * whose attribute names a column bind to that English column name. Those with a bare Column
 * attribute bind to a column with the property's own name. Members marked NotColumn are left out
 * of reads and writes: two lists that the constructor starts empty, and an enum view over an int
 * column. The class implements IEmpresaLocal and IEmpresa, so code using either interface sees the
 * same instance.
 */
using MeldeVel.Dominio.ParametroGerais.Certificados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    [Table("IV_IB_CompanyLocal")]
    public class EmpresaLocal : IEmpresaLocal, IEmpresa
    {
        /// <summary>
        /// Both lists are NotColumn, so loading a row never fills them. Starting them empty lets
        /// callers enumerate or append without a null check; any related project e-mails or
        /// certificates have to be attached separately after the row is read.
        /// </summary>
        public EmpresaLocal()
        {
            EmailsPorProjeto = new List<EmpresaEmailPorProjeto>();
            Certificados = new List<Certificado>();
        }

        /// <summary>
        /// Primary key without IsIdentity, unlike EmpresaEmailPorProjeto.Id, so the caller must set
        /// Codigo before an insert; the database does not generate it.
        /// </summary>
        [Column("Id", IsPrimaryKey = true)]
        public int Codigo { get; set; }

        /// <summary>
        /// Queries use the column name in the attribute, not the property name. Renaming the C#
        /// property keeps the mapping, but changing the string points it at a different column.
        /// </summary>
        [Column("CompanyDb")]
        public string BancoDeDados { get; set; }

        [Column("BPLId")]
        public int CodigoDaFilial { get; set; }

        [Column("CompanyName")]
        public string NomeDaEmpresa { get; set; }

        [Column("EmailAutomatic")]
        public bool EnviarEmail { get; set; }

        [Column("EmailToPartner")]
        public bool EnviarEmailParceiro { get; set; }

        [Column("EmailToContact")]
        public bool EnviarEmailContato { get; set; }

        [Column("EmailSmtpAddress")]
        public string EmailSmtp { get; set; }

        [Column("EmailSmtpPort")]
        public int EmailPorta { get; set; }

        [Column("EmailAddress")]
        public string Email { get; set; }

        [Column("EmailEnableTls")]
        public bool EmailHabilitaTls { get; set; }

        [Column("EmailUser")]
        public string EmailUsuario { get; set; }

        [Column("EmailPassword")]
        public string EmailSenha { get; set; }

        /// <summary>
        /// The property name and its column name differ; code reading the table directly must use
        /// EmailCco.
        /// </summary>
        [Column("EmailCco")]
        public string EmailCc { get; set; }

        [Column("EmailTestAddress")]
        public string EmailTeste { get; set; }

        [Column("IsMessageCustom")]
        public bool EmailCustomizaMensagem { get; set; }

        [Column("MessageCustom")]
        public string EmailMensagemCustomizada { get; set; }

        [Column("IsSubjectCustom")]
        public bool EmailCustomizaAssunto { get; set; }

        [Column("SubjectCustom")]
        public string EmailAssuntoCustomizado { get; set; }

        [Column("SendBoeInEmail")]
        public bool EnviarBoleto { get; set; }

        [Column("SendXmlInEmail")]
        public bool EnviarXml { get; set; }

        [Column("SendDANFEInEmail")]
        public bool EnviarDanfe { get; set; }

        [Column("PathDanfe")]
        public string DiretorioDanfe { get; set; }

        [Column("PathXml")]
        public string DiretorioXml { get; set; }

        [Column("PrinterAddress")]
        public string Impressora { get; set; }

        [Column("CanRunServiceIntegration")]
        public bool ServicoHabilitado { get; set; }

        [Column("PrintBoeAutomatic")]
        public bool ImpressaoBoleto { get; set; }

        [Column("PrintDanfeAutomatic")]
        public bool ImpressaoDeDanfe { get; set; }

        [Column("PathToSaveBoe")]
        public string DiretorioParaBoleto { get; set; }

        [Column("SaveBoeInPath")]
        public bool SalvarBoleto { get; set; }

        [Column("UseTaxNfe")]
        public bool UsaTaxNfe { get; set; }

        [Column("UseTaxNfse")]
        public bool UsaTaxNfse { get; set; }

        [Column("GenerateBoeForAutorizedNote")]
        public bool GerarBoletoAposAutorizacaoNf { get; set; }

        [Column("PayMethodCod")]
        public string FormaDePagamento { get; set; }

        [Column("AttemptToGenerateBoe")]
        public int TentativaGeracaoBoleto { get; set; }

        [Column("PathDanfeNfse")]
        public string DiretorioDanfeNfse { get; set; }

        [Column("PathXmlNfse")]
        public string DiretorioXmlNfse { get; set; }

        [Column("PathNfModel21")]
        public string DiretorioNfModel21 { get; set; }

        [Column("PathNfModel22")]
        public string DiretorioNfModel22 { get; set; }

        [Column("DoNotSendAttachment")]
        public bool EmailNaoEnviarDocumentoEmAnexo { get; set; }

        [Column("EmailToProject")]
        public bool EnviarEmailProjeto { get; set; }

        [Column("BoeFileName")]
        public string NomeDoPdfDoBoleto { get; set; }

        [Column("OrganizeDirectorysByDate")]
        public bool OrganizarDiretorioPorData { get; set; }

        [Column("OrganizeDirectoryByContract")]
        public bool OrganizarDiretorioPorContrato { get; set; }

        [Column("EmailCustomize")]
        public bool EmailCustomizarQuery { get; set; }

        [Column("EmailCustomizeQuery")]
        public string EmailQueryCustomizada { get; set; }

        /// <summary>
        /// Not loaded with the company row; it stays the empty list from the constructor until
        /// something assigns or fills it.
        /// </summary>
        [NotColumn]
        public List<EmpresaEmailPorProjeto> EmailsPorProjeto { get; set; }

        [Column("EnviaEmailCopiaClienteSemEmail")]
        public bool EnviaEmailCopiaClienteSemEmail { get; set; }

        [Column("UsarNfeTerceiro")]
        public bool UsarNfeTerceiro { get; set; }

        /// <summary>
        /// The raw int stored in the table; SoftwareTerceiroNfeEnum below reads and writes this
        /// same value.
        /// </summary>
        [Column("SoftwareTerceiroNfe")]
        public int SoftwareTerceiroNfe { get; set; }

        /// <summary>
        /// A view with no storage of its own: the getter casts the stored int to the enum and the
        /// setter writes the enum's int back. The cast is unchecked, so an int with no matching
        /// member still converts without error.
        /// </summary>
        [NotColumn]
        public TipoSoftwareTerceiroNfeEnum SoftwareTerceiroNfeEnum { get => (TipoSoftwareTerceiroNfeEnum)SoftwareTerceiroNfe; set => SoftwareTerceiroNfe = (int)value; }

        /// <summary>
        /// Like EmailsPorProjeto, it is excluded from mapping and starts empty, so certificates are
        /// never read from this table.
        /// </summary>
        [NotColumn]
        public List<Certificado> Certificados { get; set; }

        /// <summary>
        /// From here on the attributes give no name, so each column name equals the property name.
        /// Renaming one of these properties changes the column it maps to.
        /// </summary>
        [Column]
        public bool EnvioPdfProtegidoPorSenha { get; set; }

        /// <summary>
        /// Nota, Pix and Link each have a subject pair and a message pair: a bool flag plus a text.
        /// The pairing comes from the names only; nothing in this class links a flag to its text.
        /// </summary>
        [Column]
        public bool AssuntoEmailNotaCustom { get; set; }

        [Column]
        public string EmailAssuntoNotaCustom { get; set; }

        [Column]
        public bool MensagemEmailNotaCustom { get; set; }

        [Column]
        public string EmailMensagemNotaCustom { get; set; }

        [Column]
        public bool AssuntoEmailPixCustom { get; set; }

        [Column]
        public string EmailAssuntoPixCustom { get; set; }

        [Column]
        public bool MensagemEmailPixCustom { get; set; }

        [Column]
        public string EmailMensagemPixCustom { get; set; }

        [Column]
        public bool AssuntoEmailLinkCustom { get; set; }

        [Column]
        public string EmailAssuntoLinkCustom { get; set; }

        [Column]
        public bool MensagemEmailLinkCustom { get; set; }

        [Column]
        public string EmailMensagemLinkCustom { get; set; }

        [Column]
        public int DiaBuscaDocumento { get; set; }

        [Column]
        public bool NaoImprimirBoletosRenegociacao { get; set; }

        [Column]
        public bool ImprimirBoletoEmCarne { get; set; }

        [Column]
        public bool DanfeNFSeViaLink { get; set; }

        [Column]
        public bool NaoEnviaCopiaOculta { get; set; }

        [Column]
        public bool EnviarMensagemCelularPrincipal { get; set; }

        [Column]
        public bool EnviarMensagemContatosCliente { get; set; }

        [Column]
        public bool EnviarListaCustomizadaTelefone { get; set; }

        [Column]
        public string TelefoneQueryCustomizada { get; set; }

        [Column]
        public string TokenApiWhatsApp { get; set; }

        [Column]
        public string ChaveSecretaApiWhatsApp { get; set; }

        [Column]
        public string NumeroApiWhatsApp { get; set; }

        [Column]
        public string TemplateMensagemBoletoWhatsApp { get; set; }

        /// <summary>
        /// Stored as a plain int with no enum view, unlike SoftwareTerceiroNfe.
        /// </summary>
        [Column]
        public int TipoAmbienteApiWhatsApp { get; set; }

        [Column]
        public bool EnviarMensagemWatsApp { get; set; }

        [Column]
        public string TemplateMensagemNotaWhatsApp { get; set; }

        [Column]
        public string TelefoneTesteWhatsApp { get; set; }

        [Column]
        public string AcessoTokenApiWhatsApp { get; set; }

        /// <summary>
        /// Nullable, so a row with no stored expiry reads as null rather than DateTime.MinValue.
        /// </summary>
        [Column]
        public DateTime? DataExpiracaoToken { get; set; }

        [Column]
        public bool ExportarXml { get; set; }
    }
}
