/*
 * Declares part of the partial class that implements IServicoDeBoletoDeCobranca and holds state
 * that its other parts share, with no behaviour of its own. It defines private string and integer
 * constants, public flag properties, collaborators kept in readonly fields, two mutable
 * configuration fields and a group of public settable properties. Every other part of the same
 * class can see these members, and the readonly fields can be assigned only during construction.
 * The public setters and the non-readonly fields let state change between calls, so a value one
 * caller sets stays on the instance for the next call.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CredenciamentosExterno;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil;
using System;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        #region Constantes do Servico

        /// <summary>
        /// Layout name constants. Being const, each value is copied into every place that uses it
        /// at compile time. Being private, only parts of this partial class can refer to them.
        /// </summary>
        private const string LayoutCaixaSigcb240 = "SIGCB240";
        private const string LayoutCaixaCnab240 = "CNAB240";
        /// <summary>
        /// The string "DEBITO" is named as a suffix, so it is meant to be appended to some other
        /// text rather than compared on its own.
        /// </summary>
        private const string SufixoLayoutDebito = "DEBITO";

        /// <summary>
        /// A mutable instance counter with no initializer, so each new instance starts it at 0.
        /// Nothing here resets it, so any count it holds carries over between calls on the same
        /// instance.
        /// </summary>
        private int _progressoContador;
        /// <summary>
        /// The value 3000 is named as a paging size for searches by id. If it is used to split a
        /// list of ids into pages, 7000 ids would give pages of 3000, 3000 and 1000.
        /// </summary>
        private const int TamanhoPaginacaoBuscaId = 3000;
        /// <summary>
        /// Holds the text of a field name, so any code that reads or writes a field by this name
        /// depends on this exact spelling.
        /// </summary>
        private const string NomeCampoMensagemProtesto = "MensagemProtesto";
        private const string FlashLut = "LUT";
        /// <summary>
        /// The value -1 is named as a "don't search by installment" marker. Because it is negative,
        /// it differs from zero and from every positive number that an installment value could
        /// take.
        /// </summary>
        private const int NaoBuscarPorParcela = -1;
        /// <summary>
        /// Kept as the string "01", not as an integer, so the leading zero is preserved. The C# ==
        /// operator on strings compares ordinally, so "01" does not equal "1".
        /// </summary>
        private const string AcaoRemessaEntrada = "01";
        /// <summary>
        /// The string "PIX", named as an entry action and placed next to AcaoRemessaEntrada as a
        /// second such action.
        /// </summary>
        private const string AcaoEntradaPix = "PIX";
        /// <summary>
        /// Named constants for the integers 0 and 1. They carry no meaning beyond their numeric
        /// values.
        /// </summary>
        private const int NumeroZero = 0;
        private const int NumeroUm = 1;
        /// <summary>
        /// Two field-name strings, one named for a fine and one for interest. They are matched only
        /// by their exact text, so renaming the fields they name means changing these values.
        /// </summary>
        private const string CampoUsuarioMultaDocumento = "U_IV_Multa";
        private const string CampoUsuarioJurosDocumento = "U_IV_Juros";

        #endregion
        #region GetSet

        /// <summary>
        /// Auto-properties that default to false, so each flag is off until a caller sets it. They
        /// are public and settable, so the setting stays on the instance for later calls.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }
        public bool ChamadoPeloServicoDeEnvioDeEmail { get; set; }
        
        #endregion
        #region CarregarDependencias

        /// <summary>
        /// The readonly collaborator fields. Each can be assigned only in a constructor or a field
        /// initializer of this class, after which the reference is fixed for the life of the
        /// instance.
        /// </summary>
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly MeldeVel.Dominio.Sbo.Documentos.ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly MeldeVel.Dominio.CobrancaBancaria.Empresa.IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.IServicoDeParametroDeCobranca _servicoDeParametroDeCobranca;
        private readonly MeldeVel.Dominio.ContextoDaAplicacao.IUsuarioConectado _usuarioConectado;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly MeldeVel.Dominio.Sbo.Documentos.ITodasAsParcelasDosDocumentosDoSap _todasAsParcelasDosDocumentosDoSap;
        private readonly MeldeVel.Dominio.Integridade.IControleDeTransacao _controleDeTransacao;
        private readonly MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
        /// <summary>
        /// Each filter collaborator is kept in a separate field, one field per filter interface
        /// type, so the class can reach each filter by name.
        /// </summary>
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorIdDocumento _filtraBoletoCobrancaPorIdDocumento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorParcela _filtraBoletoCobrancaPorParcela;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorEmpressaId _filtraBoletoCobrancaPorEmpressaId;
        private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
        private readonly MeldeVel.Dominio.FormasDePagamento.ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly MeldeVel.Dominio.Parceiros.ITodosOsParceiros _todosOsParceiros;
        private readonly MeldeVel.Dominio.Parceiros.ITodosOsParceiroTemCredito _todosOsParceiroTemCredito;
        private readonly MeldeVel.Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly MeldeVel.Dominio.Comum.IDataDoServidor _dataDoServidor;
        private readonly MeldeVel.Dominio.Sbo.CondicoesDePagamento.ITodasAsSboCondicaoDePagamento _todasAsSboCondicaoDePagamento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts.IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly MeldeVel.Dominio.Parceiros.ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;
        private readonly MeldeVel.Dominio.Parceiros.ITodosOsEnderecosDoParceiro _todosOsEnderecosDoParceiro;
        private readonly MeldeVel.Dominio.Localizacoes.ITodosOsMunicipios _todosOsMunicipios;
        private readonly ITodosOsNumeroDeDocumentoCustomizado _todosOsNumeroDeDocumentoCustomizado;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral.IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        private readonly MeldeVel.Dominio.Comum.IInformacoesAmbiente _informacoesAmbiente;
        private readonly MeldeVel.Dominio.Comum.VencimentosEmDiaUtils.IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;
        private readonly MeldeVel.Dominio.CobrancaBancaria.WhatsApps.IServicoWhatsAppMensagem _servicoWhatsAppMensagem;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioIdentificacaoClienteNoBanco _todosOsContratoBancarioIdentificacaoClienteNoBanco;
        private readonly MeldeVel.Dominio.CredenciamentosExterno.ITodosOsCredenciamentoExterno _todosOsCredenciamentoExterno;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorOrder _filtraBoletoCobrancaPorOrder;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioEmpresa _todosOsContratoBancarioEmpresa;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorLancamento _filtraBoletoCobrancaPorLancamento;
        private readonly MeldeVel.Dominio.ParametroGerais.IServicoDeParametrosGerais _servicoDeParametrosGerais;
        private readonly MeldeVel.Dominio.Parceiros.ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto.ITodasAsInstrucaoDeProtestoDoParceiro _todasAsInstrucaoDeProtestoDoParceiro;
        private readonly MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto.ITodasAsInstrucaoDeProtesto _todasAsInstrucaoDeProtesto;
        private readonly MeldeVel.Dominio.Sbo.TaxOne.ITodasAsInvoiceProcesso _todasAsInvoiceProcesso;
        private readonly MeldeVel.Dominio.Templates.ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly MeldeVel.Dominio.Templates.ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;
        private readonly MeldeVel.Dominio.Sbo.Documentos.ITodosOsDocumentoDoSapEnderecoDestinatario _todosOsDocumentoDoSapEnderecoDestinatario;
        private readonly MeldeVel.Dominio.Sbo.Documentos.ITodosOsDocumentoDoSapEnderecoPagamento _todosOsDocumentoDoSapEnderecoPagamento;
        private readonly MeldeVel.Dominio.Comum.Enumeradores.ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorStatus _filtraBoletoCobrancaPorStatus;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorSituacaoIds _filtraBoletoCobrancaPorSituacaoIds;
        private readonly ITodasAsExportacaoDeBoletoDeCobrancaStream _todasAsExportacaoDeBoletoDeCobrancaStream;
        private readonly MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls.IServicoDeDanfeXml _servicoDeDanfeXml;
        private readonly MeldeVel.Dominio.CobrancaBancaria.Impressoes.ITodasAsImpressaoBoletoOuDanfe _todasAsImpressaoBoletoOuDanfe;
        private readonly ITodosOsBoletoDeCobrancaHistorico _todosOsBoletoDeCobrancaHistorico;
        private readonly MeldeVel.Dominio.CobrancaBancaria.Emails.IServicoDeEnvioDeEmail _servicoDeEnvioDeEmail;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorProcesso _filtraBoletoCobrancaPorProcesso;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorLimitarLinha _filtraBoletoCobrancaPorLimitarLinha;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorEmissao _filtraBoletoCobrancaPorEmissao;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorVencimento _filtraBoletoCobrancaPorVencimento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorContrato _filtraBoletoCobrancaPorContrato;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNossoNumero _filtraBoletoCobrancaPorNossoNumero;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorParceiro _filtraBoletoCobrancaPorParceiro;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorProjeto _filtraBoletoCobrancaPorProjeto;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorSerialNota _filtraBoletoCobrancaPorSerialNota;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorDataDoPagamento _filtraBoletoCobrancaPorDataDoPagamento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumerosSerial _filtraBoletoCobrancaPorNumerosSerial;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorMeioDePagamento _filtraBoletoCobrancaPorMeioDePagamento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTxIdsPix _filtraBoletoCobrancaPorTxIdsPix;
        private readonly MeldeVel.Dominio.Sbo.TaxOne.ITodosOsTaxOneDocumento _todosOsTaxOneDocumento;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumeroDeControle _filtraBoletoCobrancaPorNumeroDeControle;
        private readonly MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura.ITodosOsRelatorioModeloDeFaturamento _todosOsRelatorioModeloDeFaturamento;
        private readonly MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil.ITodasAsNfesSkil _todasAsNfesSkil;
        /// <summary>
        /// Kept with its type name exactly as declared, next to the online-registration
        /// collaborator from the infrastructure namespace that follows.
        /// </summary>
        private readonly MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline.IServicoApiDeRegistroDeCyroNor _servicoApiDeRegistroDeCyroNor;
        private readonly MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.IRegistroOnlineCobranca _registroOnlineCobranca;
        /// <summary>
        /// The type is written with its full namespace, so no using directive is needed for the
        /// licensing namespace.
        /// </summary>
        private readonly MeldeVel.Dominio.Licenciamento.IValidadorDeLicenca _validadorDeLicenca;
        private readonly MeldeVel.Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        /// <summary>
        /// Neither field is readonly, and neither has an initializer, so both stay null until some
        /// member of the class assigns them. After that, any member can replace them. Code that
        /// reads them needs them to be loaded first.
        /// </summary>
        private MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral.ConfiguracaoGeral _configuracaoGeral;
        private MeldeVel.Dominio.ParametroGerais.ParametroGeral _parametrosGerais;
        /// <summary>
        /// Infrastructure collaborator for files, alongside the certificate repository. Like the
        /// other readonly fields, it is fixed once construction finishes.
        /// </summary>
        private readonly MeldeVel.Infra.Arquivos.Arquivos.IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly MeldeVel.Dominio.ParametroGerais.Certificados.ITodosOsCertificado _todosOsCertificado;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ITodosOsParametroCobranca _todosOsParametrosDeCobranca;
        private readonly MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.IServicoDeTemplateEmail _servicoDeTemplateEmail;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTotalPaginados _filtraBoletoCobrancaPorTotalPaginados;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorTipoCobranca _filtraBoletoCobrancaPorTipoCobranca;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao _filtraBoletoCobrancaPorNaoImprimirBoletoRenegociacao;
        private readonly MeldeVel.Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorUfCobranca _filtraBoletoCobrancaPorUfCobranca;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorNumerosNfse _filtraBoletoCobrancaPorNumerosNfse;
        private readonly MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus.ITodasAsNfeB1Plus _todasAsNfeB1Plus;
        private readonly MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus.ITodasAsNfseB1Plus _todasAsNfseB1Plus;
        private readonly MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.IFiltraBoletoCobrancaPorCodigoMunicipioCobranca _filtraBoletoCobrancaPorCodigoMunicipioCobranca;
        private readonly MeldeVel.Infra.Arquivos.WebHook.IIntegracaoWebHook _integracaoWebHook;
        private readonly MeldeVel.Dominio.Sbo.Projetos.ITodosOsSboProjeto _todosOsSboProjeto;
        /// <summary>
        /// Repositories for situations and states. They are readonly like the fields above, and any
        /// part of the partial class can read them.
        /// </summary>
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly MeldeVel.Dominio.Sbo.Municipios.ITodosOsSboEstado _todosOsSboEstado;
        private readonly MeldeVel.Dominio.ParametroGerais.Certificados.IServicoCertificado _servicoCertificado;

        #endregion
        #region ParametroDoTipoForm

        /// <summary>
        /// Public settable state that callers place on the instance. Each property defaults to null
        /// until it is set, and a value once set stays for later calls on the same instance.
        /// </summary>
        public string DiretorioOuNomeDoArquivoParaExportacao { get; set; }
        /// <summary>
        /// Holds a ParametroCobranca object and is null until assigned. This is separate from the
        /// readonly _todosOsParametrosDeCobranca repository, so setting it does not go through that
        /// repository.
        /// </summary>
        public MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobranca Parametros { get; set; }
        /// <summary>
        /// Three independent booleans that all default to false. Nothing here prevents any
        /// combination of them from being true at the same time.
        /// </summary>
        public bool EhRemessa { get; set; }
        public bool EhGeracao { get; set; }
        public bool EhRecalculo { get; set; }
        /// <summary>
        /// A delegate that takes a message string and an object. It is null until a caller assigns
        /// it, and invoking a null delegate directly throws a NullReferenceException.
        /// </summary>
        public Action<string, object> LogDeErroServico { get; set; }

        #endregion
    }
}
