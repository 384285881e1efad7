/*
 * Declares the state of the payment administration service: repositories, validators, query
 * filters, other domain services and a few constants. Every instance field except
 * _parametrosPagamento is readonly, so those can only be assigned where declared or in a
 * constructor of this class. _parametrosPagamento can still be reassigned after construction, so
 * code reading it may see different values over the object's lifetime. The boleto filters and the
 * payment filters come in two parallel sets, one filter per criterion, such as branch, due date,
 * partner, contract, status or ids.
 */
using FluentValidation;
using FluentValidation.Results;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Dominio.Templates;
using static MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros.IFiltroBoletoPorMeiosDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// A leading namespace name such as Boletos. is looked up starting from the innermost
        /// enclosing namespace, so this binds to
        /// MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.
        /// </summary>
        private readonly Boletos.ITodosOsBoletos _todosOsBoletos;
        private readonly OrdemDePagamento.ContasAPagar.ITodasAsContasAPagar _todasContasAPagar;
        private readonly VinculosDeFormaDePgotEMeioDePgto.ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto;
        /// <summary>
        /// A FluentValidation validator for Boleto; calling Validate returns a ValidationResult
        /// with the failures instead of throwing.
        /// </summary>
        private readonly IValidator<Boleto> _validatorDePagamento;
        private readonly Contratos.ITodosOsContratos _todosContratos;
        /// <summary>
        /// Shared transaction control, so writes made through the different repositories held here
        /// can be grouped in one transaction.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly OrdemDePagamento.ContasAPagar.ITodasAsTransacoesDeStatusDeBaixa _todasAsTransacoesDeStatusDeBaixa;
        private readonly ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;
        /// <summary>
        /// A separate validator per payment-means type (boleto, transfer, Pix QR code, manual
        /// payment) lets each kind be checked against its own rules.
        /// </summary>
        private readonly IValidator<MeioDePagamentoBoleto> _validatorDeMeiodePagamento;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IValidator<MeioDePagamentoTransferencia> _validadorDeTransferencia;
        /// <summary>
        /// A bare Bancos. prefix binds to the nearest enclosing namespace that has a Bancos member,
        /// which may be MeldeVel.Dominio.Pagamentos.Bancos rather than MeldeVel.Dominio.Bancos.
        /// </summary>
        private readonly Bancos.ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        private readonly Contratos.ITodasAsFormasDePagamentoDoContratoDePagamento _todasAsFormasDePagamentoDoContratoDePagamento;
        private readonly ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioDePgto;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentosContabil;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly ITodosTipoDeTransferencia _todosTipoDeTransferencia;
        /// <summary>
        /// Three filters over the same bank-payment-form-with-payment-means data, selecting by
        /// payment means, by transfer type or by boleto segment.
        /// </summary>
        private readonly IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento _filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio;
        private readonly IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia _filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo;
        private readonly IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        private readonly ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;
        /// <summary>
        /// Supplies the current date from the server, so date comparisons do not depend on the
        /// calling machine's clock.
        /// </summary>
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        private readonly IServicoDeParcela _servicoDeParcela;
        private readonly DetalhesDaEmpresas.ITodasAsTaxaDeCambio _todasAsTaxaDeCambio;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsDetalhesDoFeriado _todosOsDetalhesDoFeriado;
        private readonly Parceiros.ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly IFiltroPorChave _filtroPorChave;
        private readonly ITodasAsParcelas _todasAsParcelas;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IValidator<MeioDePagamentoPixQrCode> _validadorMeioPagamentoPixQrCode;
        private readonly IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Written with the full namespace path, so it always refers to MeldeVel.Dominio.Bancos
        /// whatever shorter Bancos namespace is nearer in scope.
        /// </summary>
        private readonly MeldeVel.Dominio.Bancos.ITodosOsBancos _todosOsBancos;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
        private readonly Sbo.ContasPagar.ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly IValidator<PagamentoManual> _validatorPagamentoManual;
        private readonly Sbo.Adiantamentos.ITodosOsAdiantamentoFornecedor _todosOsAdiantamentoFornecedor;
        private readonly Sbo.Documentos.ITodasAsParcelasDosDocumentosDoSap _todasAsParcelasDosDocumentosDoSap;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Each boleto filter narrows a boleto query by one criterion; they are separate fields so
        /// each can be applied independently and in any combination.
        /// </summary>
        private readonly IFiltroBoletoPorFilial _filtroBoletoPorFilial;
        private readonly IFiltroBoletoPorVencimento _filtroBoletoPorVencimento;
        private readonly IFiltroBoletoPorFornecedor _filtroBoletoPorFornecedor;
        private readonly IFiltroBoletoPorContrato _filtroBoletoPorContrato;
        private readonly IFiltroBoletoPorTipoPagamento _filtroBoletoPorTipoPagamento;
        private readonly IFiltroBoletoPorFormaDePagamentoBanco _filtroBoletoPorFormaDePagamentoBanco;
        private readonly IFiltroBoletoPorCodigoDeBarras _filtroBoletoPorCodigoDeBarras;
        private readonly IFiltroBoletoPorProjeto _filtroBoletoPorProjeto;
        private readonly IFiltroBoletoPorSituacao _filtroBoletoPorSituacao;
        private readonly IFiltroBoletoPorStatus _filtroBoletoPorStatus;
        private readonly IFiltroBoletoPorIds _filtroBoletoPorIds;
        private readonly IFiltroBoletoPorMeiosDePagamento _filtroBoletoPorMeiosDePagamento;
        /// <summary>
        /// Data held for users in the Sbo area, together with the Sbo user repository on the next
        /// line.
        /// </summary>
        private readonly ITodasAsPropriedadeDadoUsuario _todasAsPropriedadeDadoUsuario;
        private readonly ITodosOsUsuariosSbo _todosOsUsuariosSbo;
        private readonly ITodaValidacaoGeracaoPrevisaoPagamento _todaValidacaoGeracaoPrevisaoPagamento;
        private readonly ITodosOsPagamentoParcela _todosOsPagamentoParcela;
        /// <summary>
        /// Payment filters matching the boleto filters above criterion for criterion, including the
        /// three extra ones that follow (add-on generated, online payment protocol, partner group).
        /// </summary>
        private readonly IFiltroPagamentoPorFilial _filtroPagamentoPorFilial;
        private readonly IFiltroPagamentoPorVencimento _filtroPagamentoPorVencimento;
        private readonly IFiltroPagamentoPorParceiro _filtroPagamentoPorParceiro;
        private readonly IFiltroPagamentoPorContrato _filtroPagamentoPorContrato;
        private readonly IFiltroPagamentoPorTipoPagamento _filtroPagamentoPorTipoPagamento;
        private readonly IFiltroPagamentoPorFormaDePagamentoBanco _filtroPagamentoPorFormaDePagamentoBanco;
        private readonly IFiltroPagamentoPorCodigoDeBarras _filtroPagamentoPorCodigoDeBarras;
        private readonly IFiltroPagamentoPorProjeto _filtroPagamentoPorProjeto;
        private readonly IFiltroPagamentoPorSituacao _filtroPagamentoPorSituacao;
        private readonly IFiltroPagamentoPorStatus _filtroPagamentoPorStatus;
        private readonly IFiltroPagamentoPorIds _filtroPagamentoPorIds;
        private readonly IFiltroPagamentoPorMeiosDePagamento _filtroPagamentoPorMeiosDePagamento;
        private readonly IFiltroPagamentoPorGeradoPeloAddOn _filtroPagamentoPorGeradoPeloAddOn;
        private readonly IFiltroPagamentoPorProtocoloPagamentoOnline _filtroPagamentoPorProtocoloPagamentoOnline;
        private readonly IFiltroPagamentoPorGrupoParceiro _filtroPagamentoPorGrupoParceiro;
        private readonly DetalhesDaEmpresas.ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        /// <summary>
        /// Works out due dates that land on business days, alongside the holiday details held in
        /// _todosOsDetalhesDoFeriado.
        /// </summary>
        private readonly IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;
        /// <summary>
        /// Boleto counterparts of the add-on, online-protocol and partner-group payment filters,
        /// declared apart from the other boleto filters.
        /// </summary>
        private readonly IFiltroBoletoPorGeradoPeloAddOn _filtroBoletoPorGeradoPeloAddOn;
        private readonly IFiltroBoletoPorProtocoloPagamentoOnline _filtroBoletoPorProtocoloPagamentoOnline;
        private readonly IFiltroBoletoPorGrupoParceiro _filtroBoletoPorGrupoParceiro;
        /// <summary>
        /// The only mutable instance field, so whatever code assigns it determines which parameters
        /// the service uses from then on.
        /// </summary>
        private Parametros.Parametro _parametrosPagamento;
        /// <summary>
        /// Named constant for 0; as a const it is substituted at each use when compiled and is
        /// shared by all instances.
        /// </summary>
        private const int NumeroZero = 0;
        private readonly ITodosOsParametros _todosOsParametros;
        /// <summary>
        /// Held as concrete model objects rather than repository interfaces, so they are fixed
        /// values captured when the service is built and are not looked up again on each use.
        /// </summary>
        private readonly ParametroGerais.ParametroGeral _parametroGeral;
        private readonly DetalhesDaEmpresas.DetalheDaEmpresa _detalheDaEmpresa;
        private readonly ITodosOsLancamentoPagamento _todosOsLancamentoPagamento;
        /// <summary>
        /// Two fixed numeric limits, 49 and 249, named with the suffixes 09 and 10; being const
        /// they cannot change at run time.
        /// </summary>
        private const int MaximoHistSap09 = 49;
        private const int MaximoHistSap10 = 249;
        /// <summary>
        /// Repositories for boleto segment types and boleto types, kept next to the segment filter
        /// held in _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento.
        /// </summary>
        private readonly ITodosTipoSegmentoDeBoleto _todosTipoSegmentoDeBoleto;
        private readonly ITodosOsTiposDeBoleto _todosOsTiposDeBoleto;
    }
}
