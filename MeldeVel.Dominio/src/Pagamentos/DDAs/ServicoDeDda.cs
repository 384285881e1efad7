/*
 * Imports DDA records from a bank layout file or from online bank APIs, stores the new ones as
 * open, then matches open DDAs to open installments and turns each match into a boleto payment.
 * ImportarDda takes transactions from ObterNovoImportacaoDeMovimentoDeDda and checks their
 * branches with ValidaFilialDoArquivo. It skips barcodes already held by a non-cancelled DDA and
 * inserts the rest together. MontarListaDeDdaEmAberto applies one of three matching strategies,
 * VinculaPagamentoNoDda creates the payments, and DesfazerVinculo and CancelarDda undo or close
 * DDAs. The injected filters and the _ddaOnline client are shared instances whose properties each
 * method writes just before use.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using FluentValidation;
using FluentValidation.Results;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
    /// <summary>
    /// Besides the injected collaborators it keeps mutable state: _ddaArquivo,
    /// _parametrosPagamento, ChamadoPeloServico, and the properties of the injected filters and
    /// online client, which methods write right before each query, so a query runs with whatever
    /// values were last written.
    /// </summary>
    public class ServicoDeDda : IServicoDeDda
    {
        /// <summary>
        /// Repository of stored DDA rows: read for duplicate barcodes and already-imported files,
        /// written on import, link, cancel and unlink.
        /// </summary>
        private readonly ITodosDda _todosDda;
        /// <summary>
        /// Replaced by a new reader on every file import and set to the contract's DDA layout; only
        /// the file branch of ObterNovoImportacaoDeMovimentoDeDda uses it.
        /// </summary>
        private DdaArquivo _ddaArquivo;
        /// <summary>
        /// Taken once from the connected user at construction and stamped as the processing user on
        /// DDAs and payment occurrences, except where ChamadoPeloServico substitutes the fixed
        /// service label.
        /// </summary>
        private readonly string _userName;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IServicoDePagamento _servicoDePagamento;
        /// <summary>
        /// Handed to each MeioDePagamentoBoleto built in VinculaPagamentoAoDda; the explicit
        /// ValidateAndThrow call there goes through the second validator of the same type,
        /// _validadorDeMeiodePagamentoBoleto.
        /// </summary>
        private readonly IValidator<MeioDePagamentoBoleto> _validatorDeMeioDePagamentoBoleto;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeio;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodosOsContratos _todosOsContratos;
        /// <summary>
        /// These two filters are single instances: ContruaListaDeFiltro writes the payment type and
        /// boleto segment onto them and hands both to the link repository, so the values stay on
        /// them until the next call.
        /// </summary>
        private readonly IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento _filtroFormaDePagamentoBancoComMeioDePagamento;
        private readonly IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodasAsParcelas _todasAsParcelas;
        /// <summary>
        /// Installment filter by supplier code, set for each supplier in the fiscal-id matching
        /// before its installment query.
        /// </summary>
        private readonly IFiltroPorFornecedor _filtroPorFornecedor;
        /// <summary>
        /// The DDA filters below are reused by ObterFitrosDda and MontarListaDeDdaEmAberto; each is
        /// added to a query only after its property has been written for that query.
        /// </summary>
        private readonly IFiltroDdaPorStatus _filtroDdaPorStatus;
        private readonly IFiltroDdaPorVencimento _filtroDdaPorVencimento;
        private readonly IFiltroDdaPorFilial _filtroDdaPorFilial;
        private readonly IFiltroDdaPorContrato _filtroDdaPorContrato;
        private readonly IFiltroDdaPorFornecedor _filtroDdaPorFornecedor;
        private readonly IFiltroDdaPorServicoVinculoAutomatico _filtroDdaPorServicoVinculoAutomatico;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IServicoDeParcela _servicoDeParcela;
        private readonly ITodasAsTaxaDeCambio _todasAsTaxaDeCambio;
        private readonly IValidator<MeioDePagamentoBoleto> _validadorDeMeiodePagamentoBoleto;
        /// <summary>
        /// Due-date range and open-status filters shared by all three matching strategies, which
        /// set them to the earliest and latest due dates of the DDAs being matched before loading
        /// open installments.
        /// </summary>
        private readonly IFiltroPorVencimento _filtroPorVencimento;
        private readonly IFiltroPorStatusDaParcela _filtroPorStatusDaParcela;
        private readonly ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private const int NumeroZero = 0;
        /// <summary>
        /// Digit count of a CNPJ without punctuation; inscriptions with fewer digits are treated as
        /// CPF-length and cut to 11 digits instead of the 8-digit root.
        /// </summary>
        private int TamanhoDoCnpjSemMascara { get => 14; }
        /// <summary>
        /// Payment parameters read once in the constructor and again at the start of
        /// ValidacaoDasParcelasSelecionadas; observation text, discount suggestion, partial-payment
        /// rules and the use of the branch name all read this field.
        /// </summary>
        private Parametro _parametrosPagamento;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;
        /// <summary>
        /// One online client reused for every API origin and for the connection test; its
        /// transaction list is cleared and its connection settings overwritten before each request.
        /// </summary>
        private readonly MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.IDdaOnline _ddaOnline;
        private readonly IServicoApiDeDdaOnline _servicoApiDeDdaOnline;
        private readonly IServicoCertificado _servicoCertificado;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly ITodosStatusDda _todosStatusDda;
        /// <summary>
        /// When true, imported and linked DDAs record the user as "SERVIÇO",
        /// VinculoAutomaticoServico is set on linked or updated DDAs, and ImportarDdaAutomatico
        /// keeps going after a failing file instead of rethrowing.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// Stores the collaborators; the payment parameters are fetched here, so constructing the
        /// service already performs one repository read.
        /// </summary>
        public ServicoDeDda( ITodosDda todosDda, IUsuarioConectado usuario, ITodasAsFiliais todasAsFiliais, IServicoDePagamento servicoDePagamento,
             IValidator<MeioDePagamentoBoleto> validatorDeMeioDePagamentoBoleto, IControleDeTransacao controleDeTransacao,
             ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeio,
             ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, ITodosOsContratos todosOsContratos,
             IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento filtroFormaDePagamentoBancoComMeioDePagamento,
             IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento,
             IDetalhesDaEmpresa detalhesDaEmpresa, IServicoDoContrato servicoDoContrato, ITodosOsParceiros todosOsParceiros,
             ITodasAsParcelas todasAsParcelas, IFiltroPorFornecedor filtroPorFornecedor,
             IFiltroDdaPorStatus filtroDdaPorStatus, IFiltroDdaPorVencimento filtroDdaPorVencimento,
             IFiltroDdaPorFilial filtroDdaPorFilial, IFiltroDdaPorContrato filtroDdaPorContrato,
             IFiltroDdaPorFornecedor filtroDdaPorFornecedor, IFiltroDdaPorServicoVinculoAutomatico filtroDdaPorServicoVinculoAutomatico,
             IDataDoServidor dataDoServidor,IServicoDeParcela servicoDeParcela, ITodasAsTaxaDeCambio todasAsTaxaDeCambio,
             IValidator<MeioDePagamentoBoleto> validadorDeMeiodePagamentoBoleto,
             ITodosOsParametros todosOsParametros, IFiltroPorVencimento filtroPorVencimento, IFiltroPorStatusDaParcela filtroPorStatusDaParcela,
             ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro, ITodosOsParceiroContato todosOsParceiroContato, IEmpresaLogada empresaLogada,
             IServicoDeInfraArquivo servicoDeInfraArquivo, IServicoVencimentoDiaUtil servicoVencimentoDiaUtil, IDdaOnline ddaOnline,
             IServicoApiDeDdaOnline servicoApiDeDdaOnline, IServicoCertificado servicoCertificado, IServicoDeFilial servicoDeFilial, ITodosStatusDda todosStatusDda)
        {
            this._todosDda = todosDda;
            _userName = usuario.UserName;
            _todasAsFiliais = todasAsFiliais;
            _servicoDePagamento = servicoDePagamento;
            _validatorDeMeioDePagamentoBoleto = validatorDeMeioDePagamentoBoleto;
            _controleDeTransacao = controleDeTransacao;
            _todosOsVinculosDeFormaDePagamentoBancoComMeio = todosOsVinculosDeFormaDePagamentoBancoComMeio;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsContratos = todosOsContratos;
            _filtroFormaDePagamentoBancoComMeioDePagamento = filtroFormaDePagamentoBancoComMeioDePagamento;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento = filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _servicoDoContrato = servicoDoContrato;
            _todosOsParceiros = todosOsParceiros;
            _todasAsParcelas = todasAsParcelas;
            _filtroPorFornecedor = filtroPorFornecedor;
            _filtroDdaPorStatus = filtroDdaPorStatus;
            _filtroDdaPorVencimento = filtroDdaPorVencimento;
            _filtroDdaPorFilial = filtroDdaPorFilial;
            _filtroDdaPorContrato = filtroDdaPorContrato;
            _filtroDdaPorFornecedor = filtroDdaPorFornecedor;
            _filtroDdaPorServicoVinculoAutomatico = filtroDdaPorServicoVinculoAutomatico;
            _dataDoServidor = dataDoServidor;
            _servicoDeParcela = servicoDeParcela;
            _todasAsTaxaDeCambio = todasAsTaxaDeCambio;
            _validadorDeMeiodePagamentoBoleto = validadorDeMeiodePagamentoBoleto;
            _filtroPorVencimento = filtroPorVencimento;
            _filtroPorStatusDaParcela = filtroPorStatusDaParcela;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
            _todosOsParceiroContato = todosOsParceiroContato;
            _empresaLogada = empresaLogada;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            // Read before _todosOsParametros is stored; the later refresh in
            // ValidacaoDasParcelasSelecionadas goes through that field.
            _parametrosPagamento = todosOsParametros.Obter();
            _todosOsParametros = todosOsParametros;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
            _ddaOnline = ddaOnline;
            _servicoApiDeDdaOnline = servicoApiDeDdaOnline;
            _servicoCertificado = servicoCertificado;
            _servicoDeFilial = servicoDeFilial;
            _todosStatusDda = todosStatusDda;
        }

        /// <summary>
        /// Imports DDAs either from a layout file (fileName set, contract required) or from the API
        /// origins in origemDeImportacaoDeDdaApi. barraDeProgresso receives the current step, the
        /// total and a message. Every failure leaves as a plain Exception: with a file its message
        /// names the file, without one the original message is passed on.
        /// </summary>
        public void ImportarDda(ContratoBancarioDePagamento contrato = null, string fileName = null, List<OrigemDeImportacaoDeDdaApi> origemDeImportacaoDeDdaApi=null, Action<int,int,string> barraDeProgresso = null)
        {
            try {
                // Only file imports check the contract's layout against its bank; the API path
                // takes each origin's own contract.
                if (!string.IsNullOrEmpty(fileName))
                    ValidaBancoContratoComBancoDoLayout(contrato);
                // Item1 holds the transactions read; Item2 holds messages from API origins that
                // failed, which are raised only after the successful transactions are stored.
                var dadosDaTrasacao = ObterNovoImportacaoDeMovimentoDeDda(contrato, fileName, origemDeImportacaoDeDdaApi, barraDeProgresso);
                var regristrosParaImportar = dadosDaTrasacao.Item1;
                var mensagemDeErro = dadosDaTrasacao.Item2;
                var detalheDaEmpresa = this._detalhesDaEmpresa.Obter(null);
                // With no contract passed, the first API origin's contract is used, or an empty
                // one; its Codigo, convenio number and branch rule then apply to every DDA of this
                // batch, including those that came from other origins.
                if (contrato == null)
                {
                    contrato = origemDeImportacaoDeDdaApi?.FirstOrDefault()?.Contrato ?? new ContratoBancarioDePagamento();
                }
                // Throws when the batch has unregistered branches, unless the contract allows
                // skipping them; returns the registered branches that appear in the batch, or an
                // empty list for an empty batch.
                var filiasDoArquivo = ValidaFilialDoArquivo(regristrosParaImportar, contrato);
                var listaDeDda = new List<Dda>();
                // With the skip flag set, records whose company inscription matches no returned
                // branch CNPJ or CPF are dropped; this test compares the values as they are, while
                // the branch lookup below strips symbols from both sides.
                var ddaEmRegistrosParaImportar = contrato.NaoImportarLotesDdaDeFiliaisNaoCadastradas ?
                    regristrosParaImportar.Where(c=>filiasDoArquivo.Exists(x=>x.Cnpj == c.EmpresaInscricao || x.Cpf == c.EmpresaInscricao)) :
                    regristrosParaImportar;
          
                // All non-cancelled DDAs are loaded once, before the loop. A barcode held by an
                // open or linked DDA is skipped; a barcode held only by cancelled DDAs can be
                // imported again.
                var todosDdaEmAberto = this._todosDda.ObterTodos().Where(x => x.StatusId != Convert.ToInt32(EnumDdaTipoStatus.Cancelado)).ToList(); 
                foreach (var ddaTransacao in ddaEmRegistrosParaImportar)
                {                    
                    // Runs before the duplicate test because it can replace the barcode, and both
                    // the test and the stored row must use the converted value.
                    CalcularCodigoDeBarrasDaLinhaDigitavelSeNecessario(ddaTransacao, contrato, origemDeImportacaoDeDdaApi != null);
                    // The matched branch only sets CompanyId, and only when multiple branches are
                    // active; no match gives CompanyId 0.
                    var companyLinkado = filiasDoArquivo.FirstOrDefault(x =>
                        x.Cnpj.RemovaSimbolos() == ddaTransacao.EmpresaInscricao.RemovaSimbolos() ||
                        x.Cpf.RemovaSimbolos() == ddaTransacao.EmpresaInscricao.RemovaSimbolos());
                   
                    var ddaJaExiste = todosDdaEmAberto.FirstOrDefault(x => x.CodigoDeBarras == ddaTransacao.CodigoBarras);
                    if (ddaJaExiste != null)
                       continue;                        

                    // Each bank amount goes into either a percentage or a value slot depending on
                    // its code; a code outside both lists leaves both slots at 0.
                    double percDesconto1 = 0.0;
                    double percDesconto2 = 0.0;
                    double percDesconto3 = 0.0;
                    double valorDesconto1 = 0.0;
                    double valorDesconto2 = 0.0;
                    double valorDesconto3 = 0.0;
                    double juroDeMora = 0.0;
                    double percentualMulta = 0.0;
                    double percentualJuroMora = 0.0;
                    double valorMulta = 0.0;

                    // Codes in this first list put Valor1Desconto in the percentage slot, codes in
                    // the second list put it in the value slot. For example, Codigo1Desconto equal
                    // to NaoConcederDesconto with an amount of 0 stores Valor1Desconto 0 and
                    // Percentual1Desconto 0.
                    if (ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.ValorDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.PercentualDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.AvalidoDescontoDeComplementoDoTituloSeFoPagoAntesDaDataHoraAteADataLimite))
                    {
                        percDesconto1 = Convert.ToDouble(ddaTransacao.Valor1Desconto);
                    }
                    else if (ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.NaoConcederDesconto) ||
                             ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoPercentualQueSeraConcedidoSeFacoAntesDaDataLimite) || 
                             ddaTransacao.Codigo1Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoValorFixoQueSeraConcedidoSeFacoAntesDaDataLimite))
                    {
                        valorDesconto1 = Convert.ToDouble(ddaTransacao.Valor1Desconto);
                    }

                    // Same split for the second discount, using its own code and amount.
                    if (ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.ValorDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.PercentualDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.AvalidoDescontoDeComplementoDoTituloSeFoPagoAntesDaDataHoraAteADataLimite))
                    {
                        percDesconto2 = Convert.ToDouble(ddaTransacao.Valor2Desconto);
                    }
                    else if (ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.NaoConcederDesconto) ||
                             ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoPercentualQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                             ddaTransacao.Codigo2Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoValorFixoQueSeraConcedidoSeFacoAntesDaDataLimite))
                    {
                        valorDesconto2 = Convert.ToDouble(ddaTransacao.Valor2Desconto);
                    }

                    // Same split for the third discount.
                    if (ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.ValorDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.PercentualDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                        ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.AvalidoDescontoDeComplementoDoTituloSeFoPagoAntesDaDataHoraAteADataLimite))
                    {
                        percDesconto3 = Convert.ToDouble(ddaTransacao.Valor3Desconto);
                    }
                    else if (ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.NaoConcederDesconto) ||
                             ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoPercentualQueSeraConcedidoSeFacoAntesDaDataLimite) ||
                             ddaTransacao.Codigo3Desconto == Convert.ToInt32(EnumDdaCodigoDescontoGenerico.DescontoPorAntecipacaoValorFixoQueSeraConcedidoSeFacoAntesDaDataLimite))
                    {
                        valorDesconto3 = Convert.ToDouble(ddaTransacao.Valor3Desconto);
                    }

                    // The negated pair is true when the code equals IsencaoDeJurosDeMora or the
                    // daily-value code, so this branch runs for those two codes and for the
                    // verbal-agreement code. Its amount goes to juroDeMora, which the row stores
                    // as PercentualJuroMora; the monthly code fills percentualJuroMora, stored as
                    // JurosMora.
                    if (!(ddaTransacao.CodigoJurosMora != Convert.ToInt32(EnumDdaCodigoJuroMoraGenerico.IsencaoDeJurosDeMora) &&
                        ddaTransacao.CodigoJurosMora != Convert.ToInt32(EnumDdaCodigoJuroMoraGenerico.ValorDiarioDeJurosDeMoraQueSeraCobradoAposADataLimite)) ||
                        ddaTransacao.CodigoJurosMora == Convert.ToInt32(EnumDdaCodigoJuroMoraGenerico.CobrarJurosDeMoraConformeCombinadoVerbalmenteComCedente))
                    {
                        juroDeMora = Convert.ToDouble(ddaTransacao.JurosDeMora);
                    }
                    else if (ddaTransacao.CodigoJurosMora == Convert.ToInt32(EnumDdaCodigoJuroMoraGenerico.ValorMensalJurosDeMoraQueSeraCobradoDesdeADataVencimentoAtePagamento))
                    {
                        percentualJuroMora = Convert.ToDouble(ddaTransacao.JurosDeMora);
                    }

                    // The first fine code fills percentualMulta, stored as PercentualMulta; the
                    // second fills valorMulta, stored as ValorDaMulta; any other code leaves both
                    // at 0.
                    if (ddaTransacao.CodigoMulta == Convert.ToInt32(EnumDdaCodigoMultaGenerico.ValorFixoMultaQueSeraCobradoSeOTituloEPagoAposVencimento))
                    {
                        percentualMulta = Convert.ToDouble(ddaTransacao.ValorMulta);
                    }
                    else if (ddaTransacao.CodigoMulta == Convert.ToInt32(EnumDdaCodigoMultaGenerico.VetadoMultaDePagamentoEmAtrasoNaoSeraCobradaMultaSeOTituloEPagoAposVencimento))
                    {
                        valorMulta = Convert.ToDouble(ddaTransacao.ValorMulta);
                    }

                    // Builds the stored row: the file's convenio falls back to the contract's, a
                    // missing collecting account gives empty account and digit strings, dates
                    // become dd/MM/yyyy text, a missing file date becomes the current time, and
                    // every row starts as EmAberto under the batch contract's code.
                    var dda = new Dda
                    {
                        EmpresaInscricao = ddaTransacao.EmpresaInscricao,
                        EmpresaCodigoBanco = ddaTransacao.EmpresaConta?.CodigoDoBanco,
                        EmpresaCodigoConvenio = ddaTransacao.EmpresaCodigoConverio ?? contrato.NumeroDoConvenio,
                        EmpresaAgencia = ddaTransacao.EmpresaConta?.NumeroDaAgencia,
                        EmpresaAgenciaDigito = ddaTransacao.EmpresaConta?.DigitoVerificadorDaAgencia,
                        EmpresaContaNumero = ddaTransacao.EmpresaConta?.NumeroDaConta,
                        EmpresaContaDigito = ddaTransacao.EmpresaConta?.DigitoVerificadorDaConta,
                        CedenteTipoInscricao = ddaTransacao.CedenteTipoInscricao,
                        CedenteNumeroInscricao = ddaTransacao.CedenteNumeroInscricao,
                        CedenteNome = ddaTransacao.CedenteNome,
                        CodigoDeBarras = ddaTransacao.CodigoBarras,
                        ValorNominalTitulo = Convert.ToDouble(ddaTransacao.ValorNominalTitulo),
                        NumeroTituloCobranca = ddaTransacao.NumeroDocumento,
                        EmissaoTitulo = ddaTransacao.EmissaoTitulo,
                        VencimentoTitulo = ddaTransacao.DataVencimento,
                        EspecieTitulo = ddaTransacao.EspecieTitulo.ToString(),
                        CobrancaCodigoCarteira = ddaTransacao.CarteiraCobranca.ToString(),
                        CobrancaBancoCodigo = ddaTransacao.CedenteConta?.CodigoDoBanco,
                        CobrancaAgencia = ddaTransacao.CedenteConta?.NumeroDaAgencia,
                        CobrancaAgenciaDigito = ddaTransacao.CedenteConta?.DigitoVerificadorDaAgencia,
                        CobrancaConta = ddaTransacao.CedenteConta?.NumeroDaConta ?? "",
                        CobrancaContaDigito = ddaTransacao.CedenteConta?.DigitoVerificadorDaConta ?? "",
                        CobrancaCodigoMoeda = Convert.ToInt16(ddaTransacao.CodigoMoeda),
                        CobrancaPraca = ddaTransacao.PracaCobranca,
                        SacadorAvalistaTipoInscricao = ddaTransacao?.SacadorAvalistaTipoInscricao ?? 0,
                        SacadorAvalistaNumeroInscricao = ddaTransacao?.SacadorAvalistaNumeroInscricao ?? "",
                        SacadorAvalistaNome = ddaTransacao?.SacadorAvalistaNome ?? "",
                        Codigo1Desconto = Convert.ToInt16(ddaTransacao.Codigo1Desconto),
                        Data1Desconto = ddaTransacao.Data1Desconto?.ToString("dd/MM/yyyy"),
                        Percentual1Desconto = percDesconto1,
                        Valor1Desconto = valorDesconto1,
                        Codigo2Desconto = Convert.ToInt16(ddaTransacao.Codigo2Desconto),
                        Data2Desconto = ddaTransacao.Data2Desconto?.ToString("dd/MM/yyyy"),
                        Percentual2Desconto = percDesconto2,
                        Valor2Desconto = valorDesconto2,
                        Codigo3Desconto = Convert.ToInt16(ddaTransacao.Codigo3Desconto),
                        Data3Desconto = ddaTransacao.Data3Desconto?.ToString("dd/MM/yyyy"),
                        Percentual3Desconto = percDesconto3,
                        Valor3Desconto = valorDesconto3,
                        CodigoJurosMora = Convert.ToInt16(ddaTransacao.CodigoJurosMora),
                        PercentualJuroMora = juroDeMora,
                        JurosMora = percentualJuroMora,
                        CodigoMulta = Convert.ToInt16(ddaTransacao.CodigoMulta),
                        PercentualMulta = percentualMulta,
                        DataMulta = ddaTransacao.DataMulta?.ToString("dd/MM/yyyy"),
                        ValorDaMulta = valorMulta,
                        CodigoDeProtesto = Convert.ToInt16(ddaTransacao.CodigoProtesto),
                        DataLimitePagamento = ddaTransacao.DataLimiteProtesto?.ToString("dd/MM/yyyy"),
                        DiasProtesto = ddaTransacao.NumeroDiaProtesto,
                        ValorAbatimento = Convert.ToDouble(ddaTransacao.ValorAbatimento),
                        Instrucao1 = ddaTransacao.Instrucao1,
                        Instrucao2 = ddaTransacao.Instrucao2,
                        CodigoDoContrato = contrato.Codigo,
                        DataDoArquivo = ddaTransacao?.DataDoArquivo ?? DateTime.Now,
                        NomeDoArquivo = ddaTransacao.NomeDoArquivo,
                        HashDoArquivo = ddaTransacao.HashDoArquivo,
                        UsuarioDoProcesso = ChamadoPeloServico ? "SERVIÇO" : this._userName,
                        DataDoProcesso = DateTime.Now,
                        StatusId = Convert.ToInt32(EnumDdaTipoStatus.EmAberto),
                        CompanyId = detalheDaEmpresa.MultiplasFiliaisAtivada ? companyLinkado?.Codigo ?? 0 : 0
                    };

                    listaDeDda.Add(dda);
                }

                // All new rows go in one transaction, completed only after Incluir returns; an
                // empty list still opens and completes it.
                using (var transacao = this._controleDeTransacao.Crie())
                {
                    this._todosDda.Incluir(listaDeDda.ToArray());
                    transacao.Complete();
                }


                // Stored rows stay stored: API errors are raised afterwards as one exception whose
                // message puts each error on its own line, so a throw from here does not mean the
                // batch was discarded.
                if (!mensagemDeErro.Any()) return;
                var erros = string.Join("\n", mensagemDeErro.Select(x=>x));
                throw new Exception(erros);
            } catch (Exception e) {

                // This catch also receives the error list thrown just above; without a file name
                // it rethrows a new exception carrying only the message, so the original exception
                // type and stack are not kept.
                var erro = e.Message;
                if (String.IsNullOrEmpty(fileName))
                    throw new Exception(erro);
                
                // Example: a failure while reading ret01.txt gives the fixed prefix, then
                // ret01.txt, then the original message after "Detalhes".
                erro = "Não foi possível importar o arquivo de DDA : " + Path.GetFileName(fileName) +  "\nDetalhes : "  + e.Message;
                throw new Exception(erro); 
            }
        }

        /// <summary>
        /// Turns a typeable line into a barcode for API data from listed banks only; file imports
        /// and other banks keep CodigoBarras as delivered.
        /// </summary>
        private static void CalcularCodigoDeBarrasDaLinhaDigitavelSeNecessario(DdaTransacao ddaTransacao, ContratoBancarioDePagamento contrato,bool origemApi)
        {
            var linhaDigitavel = ddaTransacao.CodigoBarras;
            if (!origemApi)
                return;

            // Bank codes whose API may send the typeable line in the barcode field; the contract's
            // bank code must equal an entry as text.
            var bancosQuePodemPassarLinhaDigitalAoInvesDoCodigoDeBarras = new List<string>() { "033" };
            // Values of 44 characters or fewer are taken as barcodes already. Example: a contract
            // whose bank code is in the list and a 47-character value is converted; the same value
            // under any other bank code is left alone.
            if (linhaDigitavel?.Length <= 44 || !bancosQuePodemPassarLinhaDigitalAoInvesDoCodigoDeBarras.Contains(contrato.CodigoDoBanco))
               return;

            var linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto { LinhaDigitavel = linhaDigitavel };
            // Only when the collecting account has no bank code is it replaced, by a new account
            // carrying just the bank code read from the line, so any other fields of that account
            // are dropped.
            if(string.IsNullOrEmpty(ddaTransacao.CedenteConta?.CodigoDoBanco))
                ddaTransacao.CedenteConta = new IdentificacaoDaContaCorrente(){ CodigoDoBanco = linhaDigitavelDoBoleto.CodigoDoBanco };
            // Overwrites the transaction in place, which is what the duplicate test and the stored
            // row read afterwards.
            ddaTransacao.CodigoBarras = linhaDigitavelDoBoleto.CodigoDeBarras;
        }

        /// <summary>
        /// Collects transactions from a file or from each API origin. The file path throws on any
        /// problem; the API path records one message per failed origin and carries on, adding a
        /// summary message when no origin returned data.
        /// </summary>
        private Tuple<List<DdaTransacao>,List<string>> ObterNovoImportacaoDeMovimentoDeDda(ContratoBancarioDePagamento contrato, string fileName,List<OrigemDeImportacaoDeDdaApi> origemDeImportacaoDeDdaApi,Action<int,int,string> barraDeProgresso)
        {
            var dadosDaTrasacao = new List<DdaTransacao>();
            var mensagemDeErro = new List<string>();
            if (origemDeImportacaoDeDdaApi == null)
            {
                // File preconditions: a path and a layout code on the contract, without which
                // nothing can be read.
                if (string.IsNullOrEmpty(fileName)) { throw new Exception("Arquivo não informado"); }
                if (string.IsNullOrEmpty(contrato?.CodigoDoLayoutDeDda?.Trim()))
                {
                    throw new Exception("Nenhum Layout de Dda configurado para esse banco");
                }
                var dadosDoArquivo = new FileInfo(fileName);
                // The content hash lets a contract that allows same-named files still refuse an
                // identical file already imported.
                var hashDoArquivo = _servicoDeInfraArquivo.ObterHashCodeDoArquivo(fileName);
                // Uses the file's creation time as the date for the already-imported test.
                ValidaSeExisteRetornoParaArquivo(fileName,dadosDoArquivo.CreationTime, contrato,hashDoArquivo);
                this._ddaArquivo = new DdaArquivo { LayoutDePagamento = contrato.CodigoDoLayoutDeDda };
                barraDeProgresso?.Invoke(0,1,"Aguarde...Lendo os dados do arquivo [" + fileName + "].....");
                this._ddaArquivo.LeiaArquivoDeDda(fileName);
                // First throws on a file with no records, and ImportarDda reports it with the file
                // name. The bank of the first record stands for the whole file.
                var primeiroRegistro = this._ddaArquivo.ListaDdaTransacao.First();
                // Both codes are parsed as integers, so "001" and "1" are equal; a non-numeric
                // code throws a FormatException.
                var cadastradoBanco = int.Parse(primeiroRegistro.EmpresaConta.CodigoDoBanco);
                if (!int.Parse(contrato.CodigoDoBanco).Equals(cadastradoBanco))
                    throw new Exception("O arquivo não se refere ao banco selecionado, verifique o banco selecionado");

                // Each transaction carries the file's name, date and hash into its DDA row, which
                // the already-imported tests later query.
                this._ddaArquivo.ListaDdaTransacao.ForEach(t =>
                {
                    t.NomeDoArquivo = _ddaArquivo.NomeArquivo;
                    t.DataDoArquivo = _ddaArquivo.DataDoArquivo;
                    t.HashDoArquivo = hashDoArquivo;
                });
                dadosDaTrasacao.AddRange(this._ddaArquivo.ListaDdaTransacao);
            }

            else
            {
                // activated counts origins that returned transactions; errorConnected counts every
                // origin visited, and on the 20th, 40th and so on the loop pauses 15000 ms before
                // calling, then restarts that count.
                var activated = 0;
                var errorConnected = 0;
                var initConnectedApi = 20;
                var momentoDeProcessar = 15000;
                var count = 0;
                foreach (var origemDaApi in origemDeImportacaoDeDdaApi)
                {
                    count++;
                    // Rebinds only this method's parameter to the origin's contract; ImportarDda's
                    // own variable is unaffected.
                    contrato = origemDaApi.Contrato;
                    try
                    {
                        errorConnected++;
                        if (errorConnected >= initConnectedApi)
                        {
                            Thread.Sleep(momentoDeProcessar);
                            errorConnected = 0;
                        }
                        // When the API has a file-name template and same-named imports are not
                        // allowed, the predicted name is checked before any web request; a hit
                        // records a message and skips the origin without contacting the bank.
                        if (!string.IsNullOrEmpty(origemDaApi.DdaOnlineApi?.TemplateNomeArquivo) && !contrato.PermitirImportarArquivosComMesmoNome)
                        {
                            try {
                                // Example: template "DDA_{BancoCodigo}_{Layout}.ret" with bank
                                // code 999 and API code V2 becomes "DDA_999_V2.ret";
                                // {VencimentoInicio} would become the start due date as yyyyMMdd.
                                var templateNomeArquivo = ObterTemPlateNomeArquivo(origemDaApi.DdaOnlineApi?.TemplateNomeArquivo, origemDaApi.DataVencimentoInicial, origemDaApi.BancoCodigo, origemDaApi.DdaOnlineApi.CodigoApi);
                                ValidaSeExisteRetornoParaArquivo(templateNomeArquivo, origemDaApi.DataVencimentoInicial, contrato);     
                            }catch(Exception e)
                            {
                                mensagemDeErro.Add(string.Format("Erro [{0}] no processamento do WebService [{1} - {2}], vencimento [{3:dd/MM/yyyy} - {4:dd/MM/yyyy}]"
                                    , e.Message, origemDaApi.BancoCodigo, origemDaApi.BancoNome, origemDaApi.DataVencimentoInicial, origemDaApi.DataVencimentoFinal));
                                continue;                                
                            }
                        }
                        // The client is shared across origins, so the previous origin's
                        // transactions are cleared before its settings are overwritten.
                        _ddaOnline.DdaTransacoes.Clear();
                        _ddaOnline.BancoCodigo = origemDaApi.BancoCodigo;
                        _ddaOnline.ChaveAutenticacao1 = origemDaApi.ChaveAutenticacao1Api;
                        _ddaOnline.ChaveAutenticacao2 = origemDaApi.ChaveAutenticacao2Api;
                        _ddaOnline.ChaveAutenticacao3 = origemDaApi.ChaveAutenticacao3Api;
                        _ddaOnline.DataInicial = origemDaApi.DataVencimentoInicial;
                        _ddaOnline.DataFinal = origemDaApi.DataVencimentoFinal;
                        _ddaOnline.CodigoApi = origemDaApi.VersaoApi;
                        _ddaOnline.WsUriRegistro = origemDaApi.UrlProcessoApi;
                        _ddaOnline.WsUriToken = origemDaApi.UrlTokenApi;
                        _ddaOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)origemDaApi.TipoAmbienteApi;
                        _ddaOnline.Sacado = ObterSacado(contrato);
                        _ddaOnline.ContaSacado = ObterContaSacado(contrato);
                        _ddaOnline.NrUltimoRegistro = origemDaApi.NrUltimoRegistro;
                        // Adds the certificate and its parameters only when the origin's API
                        // enables certificates; a missing or expired certificate throws and is
                        // recorded as this origin's error.
                        PreencherCertificadoDdaSeNecessario(contrato, origemDaApi.DdaOnlineApi,_ddaOnline);
                        barraDeProgresso?.Invoke(count,origemDeImportacaoDeDdaApi.Count,string.Format("Aguarde...Fazendo a requisição no WebService [{0} - {1}] para o Vencimento [[{2:dd/MM/yyyy} - {3:dd/MM/yyyy}]]...", origemDaApi.BancoCodigo, origemDaApi.BancoNome, origemDaApi.DataVencimentoInicial, origemDaApi.DataVencimentoFinal));
                        // Called with an empty document list and the ObterDda process type;
                        // afterwards the client's transactions, file name, token and last-record
                        // fields are read below.
                        _ddaOnline.ProcessarNoWebService(new List<IDocumento>(), EnumTipoProcessoWebService.ObterDda);
                        // An origin with no transactions is neither counted nor allowed to change
                        // the contract's token or record fields.
                        if (_ddaOnline.DdaTransacoes.Count <= 0)
                            continue;
                        // Checks the name the service reported, without a hash, against files
                        // already stored for the origin's contract.
                        if(!contrato.PermitirImportarArquivosComMesmoNome)
                            ValidaSeExisteRetornoParaArquivo(_ddaOnline.NomeDoArquivo, _ddaOnline.DataDoArquivo, origemDaApi.Contrato);
                        
                        // Saves the last record number and token data on the contract through
                        // AtualizarDadosDdaApi for each origin, before ImportarDda stores any DDA
                        // from this run.
                        contrato.DdaNrUltimoRegistroApi = _ddaOnline.NrUltimoRegistro;
                        contrato.TokenApi = _ddaOnline.Token;
                        contrato.DdaValidadeTokenApi = _ddaOnline.ValidadeToken;
                        contrato.DdaRefreshTokenApi = _ddaOnline.RefreshToken;
                        contrato.DdaChaveAutenticacao3Api = _ddaOnline.ChaveAutenticacao3;
                        _servicoDoContrato.AtualizarDadosDdaApi(contrato);
                        dadosDaTrasacao.AddRange(_ddaOnline.DdaTransacoes);
                        activated++;
                    }
                    catch (Exception e)
                    {
                        // Any failure for one origin becomes a message with its bank and due-date
                        // range, and the next origin is tried.
                        mensagemDeErro.Add(string.Format("Erro [{0}] no processamento do WebService [{1} - {2}], vencimento [{3:dd/MM/yyyy} - {4:dd/MM/yyyy}]"
                            , e.Message, origemDaApi.BancoCodigo, origemDaApi.BancoNome, origemDaApi.DataVencimentoInicial, origemDaApi.DataVencimentoFinal));

                    }
                }
                
                // 0.To<int>() is plain 0. When no origin returned data, one message names the
                // first origin; with an empty origin list those fields format as blanks.
                if (activated == 0.To<int>())
                {
                    var primeiraOrigem = (origemDeImportacaoDeDdaApi.FirstOrDefault());
                    mensagemDeErro.Add(string.Format("Nenhum DDA foi importado para o WebService [{0} - {1}], vencimento [{2:d} - {3:d}]"
                        , primeiraOrigem?.BancoCodigo, primeiraOrigem?.BancoNome, primeiraOrigem?.DataVencimentoInicial, primeiraOrigem?.DataVencimentoFinal));
                }

                return new Tuple<List<DdaTransacao>, List<string>>(dadosDaTrasacao, mensagemDeErro);
            }
            return new Tuple<List<DdaTransacao>, List<string>>(dadosDaTrasacao, mensagemDeErro);
        }

        private IEntidadeBancaria ObterSacado(ContratoBancarioDePagamento contrato)
        {
            // A missing parameter record counts as not using the branch name.
            var utilizarNomeDaFilial = _parametrosPagamento != null && _parametrosPagamento.UtilizarNomeDaFilial;
            return _servicoDeFilial.ObterEntidadeFilial(contrato.CodigoDaFilial,contrato.CodigoCei,utilizarNomeDaFilial);

        }

        private IIdentificacaoDaContaCorrente ObterContaSacado(ContratoBancarioDePagamento contrato)
        {
            return _servicoDoContrato.ObterContaContratoSacado(contrato);
        }

        /// <summary>
        /// Raises when the contract already has DDAs from this file. The hash test is used only
        /// when the contract allows same-named files and a hash is given, as in file imports;
        /// otherwise the test is by name and date, so an API file with an already stored name is
        /// refused.
        /// </summary>
        private void ValidaSeExisteRetornoParaArquivo(string fileName, DateTime dataDaOperadao, ContratoBancarioDePagamento contrato,string hashDoArquivo = null)
        {
            if (contrato.PermitirImportarArquivosComMesmoNome && !string.IsNullOrEmpty(hashDoArquivo))
            {
                if (this._todosDda.ExisteDdasParaOArquivoEBanco(contrato.Codigo, fileName, dataDaOperadao,hashDoArquivo))
                    throw new Exception("Arquivo " + fileName + " ja foi cadastrado para o Banco [" + contrato.DescricaoComContaEBanco + "]");
            }
            else if (this._todosDda.ExisteDdasParaOArquivoEBanco(contrato.Codigo, fileName, dataDaOperadao))
                throw new Exception("Arquivo " + fileName + " ja foi cadastrado para o Banco [" + contrato.DescricaoComContaEBanco + "]");
            
        }

        /// <summary>
        /// Replaces each placeholder wherever it occurs; placeholders missing from the template are
        /// simply not used and any other braces stay as written.
        /// </summary>
        private string ObterTemPlateNomeArquivo(string templateNomeArquivo, DateTime dataDaOperadao,string bancoCodigo, string codigoApi)
        {
            string templateNomeArquivoMasc = templateNomeArquivo.Replace("{BancoCodigo}", bancoCodigo);
            templateNomeArquivoMasc = templateNomeArquivoMasc.Replace("{Layout}", codigoApi);
            templateNomeArquivoMasc = templateNomeArquivoMasc.Replace("{VencimentoInicio}", dataDaOperadao.ToString("yyyyMMdd"));
            return templateNomeArquivoMasc;
        }

        /// <summary>
        /// Throws for contract code 0 and for a layout code that no known layout lists for the
        /// contract's bank. A null contract fails on the first member access, which ImportarDda
        /// rewraps with the file name.
        /// </summary>
        private static void ValidaBancoContratoComBancoDoLayout(ContratoBancarioDePagamento contrato)
        {
            if (contrato.Codigo == 0) throw new Exception("Não há contrato selecionado para importação do Dda !");
            var layoutPagamento = new LayoutsDePagamento().ObterTodosOsLayouts().FirstOrDefault(x =>
                x.CodigosDeBanco.Contains(contrato.CodigoDoBanco) &&
                x.CodigoDoLayout == contrato.CodigoDoLayoutDeDda);
            if (layoutPagamento == null) throw new Exception("Layout de DDA [" + contrato.CodigoDoLayoutDeDda + "] não Autorizado para o banco [" + contrato.CodigoDoBanco + "] do Contrato !");
        }

        private List<Filial> ValidaFilialDoArquivo(List<DdaTransacao> dadosDaTrasacao,ContratoBancarioDePagamento contrato)
        {
            if (!dadosDaTrasacao.Any()) return new List<Filial>();
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter(null);
            // Single-branch shortcut: with multiple branches off and the first record's
            // inscription equal to the company's CNPJ, the company itself is the only branch; only
            // that first record is compared.
            if (!detalheDaEmpresa.MultiplasFiliaisAtivada && dadosDaTrasacao.FirstOrDefault()?.EmpresaInscricao.RemovaSimbolos() == detalheDaEmpresa.Cnpj.RemovaSimbolos())
            {
                return new List<Filial>() { detalheDaEmpresa.ConvertEmpresaEmFilial() };
            }
            var todasFiliais = _todasAsFiliais.ObterTodas();                          
                // Distinct inscription and name pairs of the batch, used both for the error text
                // and for the branch lookup.
                var dadosDoArquivo = dadosDaTrasacao?
                    .GroupBy(x => new { x.EmpresaInscricao, x.EmpresaNome })
                    .Select(x => new { x.Key.EmpresaInscricao, x.Key.EmpresaNome }).ToList();
                // A pair is unknown when its inscription, without symbols, equals neither the CNPJ
                // nor the CPF of any branch.
                var ddasComFiliaisNaoCadastradas = dadosDoArquivo?.Where(x => todasFiliais.All(f => f.Cnpj.RemovaSimbolos() != x.EmpresaInscricao.RemovaSimbolos() && f.Cpf.RemovaSimbolos() != x.EmpresaInscricao.RemovaSimbolos())).ToList();
                // Empty when nothing is unknown; otherwise the pairs joined by commas, for example
                // two unknown companies give "111 - A,222 - B".
                var result = !ddasComFiliaisNaoCadastradas?.Any() == true ? "" : string.Join(",", ddasComFiliaisNaoCadastradas.Select(x => x.EmpresaInscricao?.Trim() + " - " + x.EmpresaNome?.Trim()));
                if (ddasComFiliaisNaoCadastradas != null && ddasComFiliaisNaoCadastradas.Any() && !contrato.NaoImportarLotesDdaDeFiliaisNaoCadastradas)
                    throw new Exception("Existem filiais de [CNPJ /Nome] no arquivo [" + result + "] não encontrada no SAP!");

            var cnpjsDoArquivo = dadosDoArquivo.Select(x => x.EmpresaInscricao.RemovaSimbolos()).ToList();
                var filiasDoArquivo = todasFiliais.Where(f => cnpjsDoArquivo.Contains(f.Cnpj.RemovaSimbolos()) || cnpjsDoArquivo.Contains(f.Cpf.RemovaSimbolos())).ToList();
                // Even with the skip flag, a batch in which no inscription matches any branch
                // fails here.
                if (!filiasDoArquivo.Any())
                    throw new Exception("Nenhuma das filiais de [CNPJ /Nome] no arquivo [" + result + "] foram encontradas no SAP!");

                return filiasDoArquivo;           
        }

        /// <summary>
        /// Links each DDA independently; a failure is caught, so earlier links stay. Returns copies
        /// of the failed DDAs with the message, line breaks replaced by spaces; acaoProgresso
        /// receives 0, 1, 2 and so on, the value before the increment, as each DDA finishes.
        /// </summary>
        public List<Dda> VinculaPagamentoNoDda(List<Dda> listaDeDdas,Action<int>acaoProgresso = null)
        {
            var listaDeErros = new List<Dda>();
            int count = 0;
            foreach (var ddaItem in listaDeDdas)
            {
                try
                {
                    VinculaPagamentoAoDda(ddaItem);
                }
                catch (Exception e)
                {
                    var ddaComErro = ddaItem.Copy();
                    ddaComErro.ErroVinculo = e.Message.RemoveCharacter("\r\n"," ");
                    listaDeErros.Add(ddaComErro);
                }
                acaoProgresso?.Invoke(count++);
            }
            return listaDeErros;
        }

        /// <summary>
        /// Creates and stores a boleto payment for the DDA's selected installments, then marks the
        /// DDA as Vinculado with the new keys. Every check runs before the transaction opens, and
        /// anything thrown reaches VinculaPagamentoNoDda.
        /// </summary>
        private void VinculaPagamentoAoDda(Dda ddaParam)
        {
            // Throws when no typeable line can be generated from the barcode, before any data is
            // changed.
            var linhaDigitavelBoleto = ObterLinhaDigitavel(ddaParam);
            // A linking contract, when set, replaces the import contract before the payment method
            // is chosen, because ObtemFormaDePagamentoBanco reads CodigoDoContrato.
            if (ddaParam.ContratoVinculo > 0) ddaParam.CodigoDoContrato = ddaParam.ContratoVinculo;
            var formaDePagamentoBanco = ObtemFormaDePagamentoBanco(ddaParam, linhaDigitavelBoleto);           
            var listaDeParcelas = ddaParam.ListaDeParcelas;
            // Both dates go through the same business-day adjustment and only the adjusted dates
            // are compared; a payment date that adjusts to the same day as the due date keeps the
            // discounts.
            var vencimentoDataUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(ddaParam.VencimentoTitulo);
            var dataDoPagamentoDataUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(ddaParam.DataPagamento);
            if(dataDoPagamentoDataUtil > vencimentoDataUtil)
            {
                // A later adjusted payment date zeroes both discount fields on every installment
                // before the discount update below.
                listaDeParcelas.ForEach(p =>
                {
                    p.ValorDoDesconto=0;
                    p.PorcentagemDesconto = 0;
                });
            }
            // Distinct currencies of the installments, with their rates for the server's current
            // date.
            var moedas = listaDeParcelas.GroupBy(g => g.Moeda).Select(p => p.Key).ToList();            
            var taxasDeCambio = this._todasAsTaxaDeCambio.ObterPor(moedas, this._dataDoServidor.DataAgora().Date);
            listaDeParcelas = _servicoDeParcela.UpdateParcelaDesconto(listaDeParcelas, taxasDeCambio);
            // This one total feeds BoeSum and both amounts of the means of payment.
            var valorTotal = ddaParam.ListaDeParcelas.Sum(x => x.TotalDoPagamento);            
            // CodigoDoContrato already holds ContratoVinculo when that is set, so both branches
            // give the same code here.
            var codigoDoContrato = (ddaParam.ContratoVinculo > 0) ? ddaParam.ContratoVinculo : ddaParam.CodigoDoContrato;
            var contratoEscolhido = _todosOsContratos.ObterPor(codigoDoContrato);
            var primeiraParcela = ddaParam.ListaDeParcelas.FirstOrDefault();
            var observacoes = String.Join(", ", listaDeParcelas.Select(parcela => parcela.Observacao));
            // Example: with the suggestion parameter off and title number 123 the text is "Origem
            // DDA Nº: 123"; with it on, the installment notes are joined by ", ".
            var observacao = _parametrosPagamento.SugerirObservacaoDoumentoNaPrevisao? observacoes : "Origem DDA Nº: " + ddaParam.NumeroTituloCobranca;
            // DueDate is the adjusted payment date and DataVencimento the adjusted due date; the
            // boleto starts as Gerado, and the beneficiary comes from the first installment, or 0
            // when there is none.
            var boleto = new Boleto
            {
                CodigoBarras = ddaParam.CodigoDeBarras,
                CodigoDoContrato = codigoDoContrato,
                CreateDate = this._dataDoServidor.DataAgora(),
                DueDate = dataDoPagamentoDataUtil,
                LinhaDigitavel = linhaDigitavelBoleto.LinhaDigitavel,
                SegmentoDoBoleto = Convert.ToInt32(linhaDigitavelBoleto.SegmentoDoBoleto),
                DataVencimento = vencimentoDataUtil,
                CodigoBanco = ddaParam.CobrancaBancoCodigo,
                TipoBoleto = Convert.ToInt32(TiposDeMeioPagamento.Boleto).ToString(),
                TipoMeioPagamento = Convert.ToInt32(TiposDeMeioPagamento.Boleto),
                NumeroDoDocumento = ddaParam.NumeroTituloCobranca,
                CardCode = ddaParam.CodigoParceiro,
                BoeStatus = BoletoSituacao.Gerado.ToString(),
                BoeStatusEnum = BoletoStatus.Gerado,
                SituacaoDoBoleto = Convert.ToInt16(BoletoSituacao.Gerado),
                PmntDate = this._dataDoServidor.DataAgora(),
                Observacao = observacao,
                FormaDePagamentoBanco = (int)formaDePagamentoBanco,
                BoeSum = valorTotal,
                BeneficiarioDePagamento = primeiraParcela?.BeneficiarioDePagamento ?? 0.To<int>()
            };
            // Third-party mode needs the contract flag and a guarantor inscription left non-empty
            // after removing symbols and leading zeros, so an inscription of only zeros and
            // symbols does not count. The third party's inscription, type and name are then taken
            // from the cedente, and the beneficiary is cleared.
            if (contratoEscolhido.VinculoAutomaticoParaTerceiro && !string.IsNullOrEmpty(ddaParam.SacadorAvalistaNumeroInscricao?.NoSimbols()?.TrimStart('0')))
            {
                boleto.BeneficiarioDePagamento = 0;
                var inscricao = ddaParam.CedenteNumeroInscricao;
                boleto.TipoInscricaoTerceiro = (int)inscricao.ObterTipoInscricao();
                boleto.InscricaoTerceiro = boleto.TipoInscricaoTerceiro.FormatarInscricaoCnpjCpf(inscricao);
                boleto.NomeDoTerceiro = ddaParam.CedenteNome;
            }

            // -1 marks a boleto with neither a third party nor a beneficiary.
            if (string.IsNullOrEmpty(boleto.InscricaoTerceiro) && boleto.BeneficiarioDePagamento <= 0)
            {
                boleto.TipoInscricaoTerceiro = -1;
                
            }
            // Segment 5 from the typeable line marks the boleto as PIX; every other segment leaves
            // the bank payment type undefined.
            var tipoDePagamentoBanco = (boleto.SegmentoDoBoleto == 5 ? TipoDePagamentoBancoEnum.PIX : TipoDePagamentoBancoEnum.NaoDefinido);
            boleto.TipoDePagamentoBancoEnum = tipoDePagamentoBanco;
            // Mirrors the boleto's fields; project and project restriction come from the chosen
            // contract.
            var meioDePagamentoBoleto = new MeioDePagamentoBoleto(this._validatorDeMeioDePagamentoBoleto)
            {
                CodigoDoBanco = boleto.CodigoBanco,
                CodigoBarras = boleto.CodigoBarras,
                CodigoDoContrato = boleto.CodigoDoContrato,
                DataDePagamento = boleto.DueDate,
                TotalDoPagamento = Convert.ToDecimal(valorTotal),
                LinhaDigitavel = boleto.LinhaDigitavel,
                NumeroDoDocumento = boleto.NumeroDoDocumento,
                ValorDoBoleto = Convert.ToDecimal(valorTotal),
                Vencimento = boleto.DataVencimento,
                Observacao = observacao,
                MesReferencia = boleto.DataVencimento,
                SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)boleto.SegmentoDoBoleto,
                TipoDePagamento = (TiposDeMeioPagamento)boleto.TipoMeioPagamento,
                TiposDeMeioDePagamentoBoleto = (TiposDeMeioDePagamentoBoleto)Convert.ToInt32(boleto.TipoBoleto),
                FormaDePagamentoBanco = formaDePagamentoBanco,
                TipoDePagamentoBancoEnum = tipoDePagamentoBanco,
                Projeto = contratoEscolhido.Projeto,
                RestrigirProjeto = contratoEscolhido.RestringirProjeto,
                BeneficiarioDePagamento = boleto.BeneficiarioDePagamento
            };

            // Installments, means of payment and the link occurrence are attached before
            // validation, so a validation error stops the link before the transaction opens.
            boleto.IncluirParcela(listaDeParcelas.ToArray());
            boleto.VinculeMeioDePagamento(meioDePagamentoBoleto);
            var ocorrencias = new OcorrenciasDoPagamento() { Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.VinculoDeDda), Ocorrencia = "Geração do Pagamento pelo DDA Nº:" + ddaParam.NumeroTituloCobranca + " ", UsuarioProcesso = this._userName, DataProcesso = DateTime.Now};
            boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrencias);
            this._validadorDeMeiodePagamentoBoleto.ValidateAndThrow(meioDePagamentoBoleto);
            // Inclusion, read-back and DDA update share one transaction; a boleto that cannot be
            // read back throws before Complete.
            using (var transacao = this._controleDeTransacao.Crie())
            {
            var numeroDaPrevisao = this._servicoDePagamento.Incluir(boleto);
            var boletoRetorno = this._servicoDePagamento.ObterPor(numeroDaPrevisao);
            if(boletoRetorno == null) throw new Exception($"Boleto de Chave [{numeroDaPrevisao}] não encontrato no SAP para o Vínculo com o DDA de Código de Barras [" + ddaParam.CodigoDeBarras + "]");
            // The DDA keeps the new payment number, boleto key and number, and the partner
            // recorded on the boleto.
            ddaParam.CodigoDoContasAPagar = Convert.ToInt32(boletoRetorno.PmntNum);
            ddaParam.ChaveBoleto = Convert.ToInt32(boletoRetorno.BoeKey);
            ddaParam.NumeroBoleto = boletoRetorno.BoeNum;
            ddaParam.CodigoParceiro = boletoRetorno.CardCode;
            ddaParam.StatusId = Convert.ToInt32(EnumDdaTipoStatus.Vinculado);
            ddaParam.UsuarioDoProcesso = ChamadoPeloServico ? "SERVIÇO" : this._userName;
            ddaParam.DataDoProcesso = DateTime.Now;
            ddaParam.VinculoAutomaticoServico = ChamadoPeloServico;
            ddaParam.ContratoVinculo = contratoEscolhido.Codigo;
            // The adjusted dates replace the DDA's own only when they differ.
            if (vencimentoDataUtil != ddaParam.VencimentoTitulo) ddaParam.VencimentoTitulo = vencimentoDataUtil;
            if(dataDoPagamentoDataUtil!= ddaParam.DataPagamento) ddaParam.DataPagamento = dataDoPagamentoDataUtil;
            this._todosDda.Atualizar(ddaParam);
            transacao.Complete();
            }
        }
        
        /// <summary>
        /// Picks the bank payment form: the first form linked to the line's boleto type, replaced
        /// by the other-banks form when a bank boleto's line starts with a bank code different from
        /// the contract's.
        /// </summary>
        private TiposDeFormaDePagamentoBancoEnum ObtemFormaDePagamentoBanco(Dda ddaParam, LinhaDigitavelDoBoleto linhaDigitavelBoleto)
        {
            var listaDeFiltros = ContruaListaDeFiltro((TiposDeMeioPagamento)linhaDigitavelBoleto.TipoDeBoleto, TipoSegmentoDeBoletoEnum.NaoDefinido);
            // ToDictionary throws if two links share the same payment form.
            var mapaVinculosPorTipoPagoBanco = _todosOsVinculosDeFormaDePagamentoBancoComMeio.ObterPor(listaDeFiltros).ToDictionary(c => (int)c.FormaDePagamentoBanco, c => c.Codigo);
            var tiposFormaDePagamentos = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos().Where(c => mapaVinculosPorTipoPagoBanco.Keys.Contains(c.Key)).ToList();
            var codigoDoBancoDaLinhaDigitavel = ObterBancoDaLinhaDigitavel(linhaDigitavelBoleto);
            string bancoDoContrato = _todosOsContratos.ObterPor(ddaParam.CodigoDoContrato).CodigoDoBanco;
            TiposDeFormaDePagamentoBancoEnum formaDePagamentoEscolhida = (TiposDeFormaDePagamentoBancoEnum)tiposFormaDePagamentos.FirstOrDefault().Key;
            // The comparison is between strings, so the contract bank code must be written with
            // three digits to match. Example: contract bank "111", line starting "222", bank
            // boleto gives PagamentoDeTitulosDeOutrosBancos; a line starting "111" keeps the
            // linked form.
            formaDePagamentoEscolhida = (codigoDoBancoDaLinhaDigitavel != bancoDoContrato) && (linhaDigitavelBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario) ? TiposDeFormaDePagamentoBancoEnum.PagamentoDeTitulosDeOutrosBancos : formaDePagamentoEscolhida;
            return formaDePagamentoEscolhida;
        }

        private string ObterBancoDaLinhaDigitavel(LinhaDigitavelDoBoleto linhaDigitavelDoBoleto)
        {
            // First three characters of the line; a null line gives an empty string, and a line
            // shorter than three characters throws.
            return linhaDigitavelDoBoleto.LinhaDigitavel?.Substring(0, 3) ?? string.Empty;
        }

        /// <summary>
        /// Writes the payment type and segment onto the two shared filter instances and returns
        /// both; the caller receives the same instances, not copies.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro(TiposDeMeioPagamento tipoMeioPagamento, TipoSegmentoDeBoletoEnum tipoSegmentoDeBoleto)
        {
            var listaDeFiltros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            listaDeFiltros.Add(_filtroFormaDePagamentoBancoComMeioDePagamento);
            _filtroFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento = tipoMeioPagamento;
            listaDeFiltros.Add(_filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento);
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento.SegmentoDoBoleto = tipoSegmentoDeBoleto;
            return listaDeFiltros.ToArray();
        }

        private LinhaDigitavelDoBoleto ObterLinhaDigitavel(Dda ddaParam)
        {
            // The DDA's barcode is the only input; GeraLinhaDigitavel fills the line from it.
            var linhaDigitavelBoleto = new LinhaDigitavelDoBoleto() { CodigoDeBarras = ddaParam.CodigoDeBarras };
            linhaDigitavelBoleto.GeraLinhaDigitavel();
            if (string.IsNullOrEmpty(linhaDigitavelBoleto.LinhaDigitavel))
            {
                throw new Exception("Não foi possivel Gerar a Linha digitavel para o Codigo de Barras[" + ddaParam.CodigoDeBarras + "] do DDA Selecionados");
            }
            return linhaDigitavelBoleto;
        }

        /// <summary>
        /// All cancellations share one transaction; the first DDA that is linked or already
        /// cancelled throws, and Complete is then not reached for the batch.
        /// </summary>
        public void CancelarDda(List<Dda> listaDeDda)
        {
            using (var transacao = this._controleDeTransacao.Crie())
            {
                foreach (var ddaParam in listaDeDda)
                {
                    CancelaODda(ddaParam);
                }
                transacao.Complete();
            }
        }

        /// <summary>
        /// Any exception is rethrown as a new Exception with the same message, dropping its type
        /// and stack.
        /// </summary>
        private void CancelaODda(Dda ddaParam)
        {
            try
            {
                ValidaStatusDoDdaNoCancelamento(ddaParam);
                // Status, user and time are set on the passed object before saving, so the
                // caller's instance shows the change even if a later DDA in the batch fails.
                ddaParam.StatusId = Convert.ToInt32(EnumDdaTipoStatus.Cancelado);
                ddaParam.UsuarioDoProcesso = this._userName;
                ddaParam.DataDoProcesso = DateTime.Now;        
                this._todosDda.Atualizar(ddaParam);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Only Vinculado and Cancelado block; every other status can be cancelled.
        /// </summary>
        private static void ValidaStatusDoDdaNoCancelamento(Dda ddaParam)
        {
            if (ddaParam.StatusId == Convert.ToInt32(EnumDdaTipoStatus.Vinculado))
                throw new Exception("Não permitido o cancelamento do DDA, Documento Nr.[" + ddaParam.NumeroTituloCobranca + "] com Status[Vinculado]");
            if (ddaParam.StatusId == Convert.ToInt32(EnumDdaTipoStatus.Cancelado))
                throw new Exception("Não permitido o cancelamento do DDA, Documento Nr.[" + ddaParam.NumeroTituloCobranca + "] com Status[Cancelado]");
        }

        /// <summary>
        /// Checks that the installments selected for a DDA can be linked: a total equal to the
        /// DDA's within the configured tolerance, and suppliers matching the DDA's cedente,
        /// guarantor, CNPJ root or payment beneficiary. Throws with a message at the first broken
        /// rule; returns nothing.
        /// </summary>
        public void ValidacaoDasParcelasSelecionadas(Dda ddaParam)
        {
            // Parameters are reloaded so the value rules below use current settings; other methods
            // read this refreshed field afterwards.
            _parametrosPagamento = _todosOsParametros.Obter();
            var listaDeParcelas = ddaParam.ListaDeParcelas;
            if(listaDeParcelas.Count <= 0) throw new Exception("Não foram selecionadas nenhuma parcela para ser vincualda no DDA!");
            var moedas = listaDeParcelas.GroupBy(g => g.Moeda).Select(p => p.Key).ToList();
            var taxasDeCambio = this._todasAsTaxaDeCambio.ObterPor(moedas, this._dataDoServidor.DataAgora().Date);
            // Retained-tax update first, so the total compared with the DDA uses the updated
            // TotalDoPagamento.
            listaDeParcelas = _servicoDeParcela.UpdateParcelaImpostoRetido(listaDeParcelas, taxasDeCambio);
            var valorTotalDasParcelasSelecionadasNoSap = listaDeParcelas.Sum(x => x.TotalDoPagamento);
            // With DescontoPorInstrucao the installment discounts are subtracted before comparing.
            if (ddaParam.DescontoPorInstrucao)
               valorTotalDasParcelasSelecionadasNoSap -= listaDeParcelas.Sum(x=>x.ValorDoDesconto);
            // Example: a DDA of 1000.00 and installments totalling 990.00 give a difference of
            // 10.00, whichever side is larger.
            decimal diferencaDdaParcelas = Math.Abs(ddaParam.ValorNominalTitulo.To<decimal>() - valorTotalDasParcelasSelecionadasNoSap);
            // Nothing is raised when PermitirPagaBoletoMultaJuros is set; otherwise either helper
            // returning true raises.
            if ((ValidarValorPagamentoParcial(diferencaDdaParcelas) || ValidarValorDescontoPorInstruçao(ddaParam, valorTotalDasParcelasSelecionadasNoSap, diferencaDdaParcelas)) && !ddaParam.PermitirPagaBoletoMultaJuros)
            {
                throw new Exception($"Existem Diferenças entre o Valor do DDA[{ddaParam.ValorNominalTitulo:F}] "
                                    + $"e o Valor das Parcelas[{valorTotalDasParcelasSelecionadasNoSap:F}] Selecionadas");
            }
            ContratoBancarioDePagamento contratoEscolhido = this._servicoDoContrato.ObterPorCodigo(ddaParam.CodigoDoContrato, false);
            var cnpjCedente = ddaParam.CedenteNumeroInscricao.RemoverFormatacao();
            var cnpjSacador = ddaParam.SacadorAvalistaNumeroInscricao.RemoverFormatacao();
            // Without third-party mode the supplier is looked up by the cedente's inscription;
            // with it, by the guarantor's first and then by the cedente's.
            var fornecedorCedente = !contratoEscolhido.VinculoAutomaticoParaTerceiro? this._todosOsParceiros.ObterPorCnpj(cnpjCedente, TipoDeParceiro.Fornecedor) :
                this._todosOsParceiros.ObterPorCnpj(cnpjSacador, TipoDeParceiro.Fornecedor) ??
                this._todosOsParceiros.ObterPorCnpj(cnpjCedente, TipoDeParceiro.Fornecedor);
            var fornecedor = fornecedorCedente;
            var codigosDosParceirosDoDda = new List<string>();
            if (fornecedor != null)
                codigosDosParceirosDoDda.Add(fornecedor.Codigo);
            var storeCnpjRaizCedente = new List<Parceiro>();
            if(contratoEscolhido.UsarCnpjRaizNoDda)
            {
                // Example: "12.345.678/0001-90" has 14 digits and gives the root "12345678"; an
                // 11-digit inscription is kept whole; fewer than 11 digits makes Substring throw.
                cnpjCedente = ddaParam.CedenteNumeroInscricao.RemovaSimbolos().Length < TamanhoDoCnpjSemMascara ? ddaParam.CedenteNumeroInscricao.RemovaSimbolos().Substring(0, 11) : ddaParam.CedenteNumeroInscricao.RemovaSimbolos().Substring(0, 8);                
                // Every partner found under that root is added to the allowed supplier codes.
                storeCnpjRaizCedente =  _todosOsParceiros.ObterListaPorCnpj(new List<string>() { cnpjCedente }, null,contratoEscolhido.UsarCnpjRaizNoDda);
                storeCnpjRaizCedente.ForEach(x => codigosDosParceirosDoDda.Add(x.Codigo));
            }
            var beneficiarioDePagamento = listaDeParcelas.FirstOrDefault()?.BeneficiarioDePagamento ?? 0.To<int>();
            // At least one source must identify a partner: the supplier, a root match, or a
            // beneficiary on the first installment.
            if (fornecedor == null && !storeCnpjRaizCedente.Any() && beneficiarioDePagamento == 0.To<int>())
                throw new Exception("Não foi encontrado o Parceiro de Negócio de Inscrição [" + ddaParam.CedenteNumeroInscricao + "] no SAP!");
            
            if (beneficiarioDePagamento > 0.To<int>())
            {
                // The beneficiary must be a contact of the logged company whose authorized
                // inscription equals the cedente's once symbols are removed; a match adds the
                // first installment's supplier code to the allowed codes.
                var benefiearioDoPagemento =  this._todosOsParceiroContato.ObterPor(beneficiarioDePagamento, this._empresaLogada.CompanyDb);
                if (benefiearioDoPagemento == null)
                    throw new Exception($"O Beneficiário [{beneficiarioDePagamento}] do Pagamento não encontrato nos contatos do SAP");
                    var cnpjBeneficiarioDoPagamento = benefiearioDoPagemento.CnpjCpfAutorizado?.RemovaSimbolos() ?? string.Empty;
                    if (cnpjBeneficiarioDoPagamento != (ddaParam.CedenteNumeroInscricao?.RemovaSimbolos() ?? string.Empty))
                    {
                        throw new Exception("A Inscrição [" + benefiearioDoPagemento.CnpjCpfAutorizado.RemovaSimbolos() + "] do Beneficiário do Pagamento, diferente da inscrição [" + ddaParam.CedenteNumeroInscricao.RemovaSimbolos() + "] do DDA!");
                    }
                codigosDosParceirosDoDda.Add(listaDeParcelas.FirstOrDefault()?.CodigoFornecedor ?? string.Empty);
            }
            
            // Every installment's supplier code must be in the allowed list; a single outsider
            // rejects the whole selection.
            var countParcelasNaoVinculadas = listaDeParcelas.Count(x => !codigosDosParceirosDoDda.Contains(x.CodigoFornecedor));
            if (countParcelasNaoVinculadas > 0)
                throw new Exception("Existem parceiro de Negócio nas parcelas selecionadas, diferente do parceiro do DDA!");
        }

        /// <summary>
        /// True for any non-zero difference when partial payment with instruction discount is off
        /// or the parameters are missing. Example: a difference of 10.00 with the parameter off
        /// gives true.
        /// </summary>
        private bool ValidarValorPagamentoParcial(decimal difDddaParcelas)
        {
            return difDddaParcelas > 0 && !(_parametrosPagamento?.PagamentoParcialDescontoPorInstrucao ?? false);
        }

        private bool ValidarValorDescontoPorInstruçao(Dda ddaParam, decimal vDddaParcelas,decimal difDddaParcelas)
        {
            // The conditional operator has the lowest precedence, so this reads ((no instruction
            // discount and parameter on) or installments above the DDA value) ? difference > 0 :
            // false. Example: parameter on, DescontoPorInstrucao set, installments 990.00 against
            // 1000.00 gives false, so the partial payment passes.
            return !ddaParam.DescontoPorInstrucao && (_parametrosPagamento?.PagamentoParcialDescontoPorInstrucao ?? false) || vDddaParcelas > (decimal)ddaParam.ValorNominalTitulo ? difDddaParcelas > 0 : false;
        }

        /// <summary>
        /// Copies the selection; an empty one is replaced by every open DDA. The strategy returns
        /// only DDAs for which it found an installment, with that installment attached; any other
        /// strategy value returns an empty list.
        /// </summary>
        public List<Dda> MontarListaDeDdaEmAberto(List<Dda> ddasSelecionados, TipoVinculoDdaEnum tipoDeVinculo)
        {
            var ddas = new List<Dda>();
            ddas.AddRange(ddasSelecionados);
            if (!ddas.Any()) 
            {
                var filtros = new List<IFiltroDda> { _filtroDdaPorStatus };
                // The status is written onto the shared filter before the query that uses it.
                _filtroDdaPorStatus.StatusDda = Convert.ToInt32(EnumDdaTipoStatus.EmAberto);
                ddas = this._todosDda.ObterPor(filtros.ToArray()).ToList();
            }
            
            var codigosDosContratos = ddas.Select(d => d.CodigoDoContrato).ToArray();
            // Contracts for all the DDAs and rates for the server date, fetched once and passed to
            // the strategy.
            var contratosDosDdas = _servicoDoContrato.ObterPor(codigosDosContratos);
            var taxasDeCambio = this._todasAsTaxaDeCambio.ObterPor(_dataDoServidor.DataAgora().Date);
            var ddasComParcelasEncontradas =new List<Dda>();
            switch (tipoDeVinculo)
            {
                case TipoVinculoDdaEnum.VinculoAutomaticoPorIdentificacaoFiscal:
                    ddasComParcelasEncontradas = MontaListaDeDdaEmAbertoPorIdentificacaoFiscal(ddas, taxasDeCambio, contratosDosDdas);
                    break;
                case TipoVinculoDdaEnum.VinculoAutomaticoPorDocumento:
                    ddasComParcelasEncontradas = MontaListaDeDdaEmAbertoPorDocumento(ddas, taxasDeCambio, contratosDosDdas);
                    break;
                case TipoVinculoDdaEnum.VinculoAutomaticoPorNumeroFatura:
                    ddasComParcelasEncontradas = MontaListaDeDdaEmAbertoPorNumeroFatura(ddas, taxasDeCambio, contratosDosDdas);
                    break;
            }

            return ddasComParcelasEncontradas;
        }

        private List<Dda> MontaListaDeDdaEmAbertoPorNumeroFatura(List<Dda> ddasSelecionadas, List<TaxaDeCambio> taxasDeCambio, List<ContratoBancarioDePagamento> contratosDosDdas)
        {
            var listaDeDdaRetorno = new List<Dda>();
            if (!ddasSelecionadas.Any()) return listaDeDdaRetorno;
            // An empty selection returns above, before Min and Max. Open installments are loaded
            // once, for the whole due-date range of the selection.
            var vencimentoDdaMenor = ddasSelecionadas.Min(x => x.VencimentoTitulo);
            var vencimentoDdaMaior = ddasSelecionadas.Max(x => x.VencimentoTitulo);
            // The shared installment filters are set to the selection's due-date span and to open
            // installments only.
            this._filtroPorVencimento.DataDeInicio = vencimentoDdaMenor;
            this._filtroPorVencimento.DataDeTermino = vencimentoDdaMaior;
            this._filtroPorStatusDaParcela.ParcelasAbertas = true;
            this._filtroPorStatusDaParcela.ParcelasFechadas = false;
            var parcelasVinculadas = new List<Parcela>();
            var listaDeFiltros = new List<IFiltroDaParcela>() { _filtroPorVencimento, _filtroPorStatusDaParcela};
            var parcelasAbertas = _todasAsParcelas.ObtemAbertaPor(listaDeFiltros.ToArray());
            // Suppliers of the loaded installments and their delivery-address fiscal data; each
            // supplier gets the first fiscal record found for its code.
            var forncedoresCodigoList = parcelasAbertas.GroupBy(x => x.CodigoFornecedor).Select(x => x.Key).ToList();
            var fornecedoresList = this._todosOsParceiros.ObterTodosPor(forncedoresCodigoList);
            var listaDeDadosFiscaisDoForncedor = this._todosOsDadosFiscaisDoParceiro.ObterTodosPor(forncedoresCodigoList,TipoDeEnderecoEnum.Entrega);
            fornecedoresList.ForEach(p => { p.DadosFiscais = listaDeDadosFiscaisDoForncedor.FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo); });
            // DDAs without a title number take no part in invoice-number matching.
            foreach (var ddaSelecionado in ddasSelecionadas.Where(c=>!String.IsNullOrEmpty(c.NumeroTituloCobranca)))
            {
                // Installments already given to an earlier DDA, identified by internal number and
                // installment number, are removed so one installment is not proposed twice.
                parcelasAbertas = parcelasAbertas.Where(p => parcelasVinculadas.Any(v => v.NumeroInterno == p.NumeroInterno && v.NumeroDaParcela == p.NumeroDaParcela) == false).ToList();
                var contratoDoDda = contratosDosDdas.FirstOrDefault(x => x.Codigo == ddaSelecionado.CodigoDoContrato);
                // Title and invoice numbers get the same trimming, symbol removal and leading-zero
                // removal, so "00123" matches "123".
                var numetoTituloDda = ddaSelecionado.NumeroTituloCobranca.Trim().RemovaSimbolos().TrimStart('0');
                // A candidate must have exactly the DDA's due date, exactly its nominal value as a
                // decimal, and the same normalized number.
                var encontrouParcela = parcelasAbertas.Where(
                  x => x.DataVencimento == ddaSelecionado.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaSelecionado.ValorNominalTitulo
                  && numetoTituloDda.Equals(x.NumeroDaFatura.Trim().RemovaSimbolos().TrimStart('0'))).ToList();

                // Contracts that refuse ambiguity skip a DDA with several candidates; otherwise
                // the first candidate is taken.
                if(contratoDoDda != null && contratoDoDda.NaoVincularDdaQuandoEncontrarMaisDeUmaParcela && encontrouParcela.Count > 1){ 
                    continue;                
                }
                var parcelaDoDda = encontrouParcela.FirstOrDefault();
                if (parcelaDoDda == null)
                    continue;
                var forcedor = fornecedoresList.FirstOrDefault(x => x.Codigo == parcelaDoDda.CodigoFornecedor);
                if (forcedor == null)
                   continue;                
                // The supplier's CNPJ without symbols, or its CPF when the CNPJ is blank.
                var cnpjParceiro = string.IsNullOrEmpty(forcedor.DadosFiscais?.Cnpj?.RemovaSimbolos()?.Trim()) ? forcedor.DadosFiscais?.Cpf?.RemovaSimbolos()?.Trim() : forcedor.DadosFiscais?.Cnpj?.RemovaSimbolos()?.Trim();
                // With the contract's CNPJ check on, the partner's document must contain the first
                // eight characters of the cedente's inscription; an inscription shorter than eight
                // characters throws.
                if (contratoDoDda?.ValidarCnpjDaEmpresaVinculoAutomaticoDda ?? false)
                {
                    if (string.IsNullOrEmpty(cnpjParceiro) || !cnpjParceiro.Contains(ddaSelecionado.CedenteNumeroInscricao.RemovaSimbolos().Substring(0, 8)))
                    { continue;}
                }
                // dda holds the installment total before any suggested discount.
                var dda = parcelaDoDda.TotalDoPagamento;
                // Example: a total of 500.00 and a first DDA discount of 20.00 give a discount of
                // 20.00 and both totals 480.00.
                if (_parametrosPagamento != null && _parametrosPagamento.SugerirDescontoPorInstrucao)
                {
                    parcelaDoDda.ValorDoDesconto = Convert.ToDecimal(ddaSelecionado.Valor1Desconto);
                    parcelaDoDda.TotalDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                    parcelaDoDda.TotalAPagar = dda - parcelaDoDda.ValorDoDesconto;
                }
                // Retained tax and the recalculation from TotalDoPagamento run on the installment
                // that will be attached.
                this._servicoDeParcela.UpdateParcelaImpostoRetido(new List<Parcela> { parcelaDoDda }, taxasDeCambio);
                this._servicoDeParcela.ObtemNovaParcelaPeloCampo(parcelaDoDda, "TotalDoPagamento", taxasDeCambio, false);
                // The proposed payment date is the DDA's due date; ValorNota keeps the
                // pre-discount total while ValorDoPagamento subtracts the discount.
                ddaSelecionado.DataPagamento = ddaSelecionado.VencimentoTitulo;
                ddaSelecionado.CodFilial = parcelaDoDda.CodigoDaFilial;
                ddaSelecionado.CodigoParceiro = parcelaDoDda.CodigoFornecedor;
                ddaSelecionado.NumeroNota = parcelaDoDda.NumeroNota.ToString();
                ddaSelecionado.EmissaoNota = parcelaDoDda.DataLancamento;
                ddaSelecionado.VencimentoNota = parcelaDoDda.DataVencimento;
                ddaSelecionado.ValorNota = Convert.ToDouble(dda);
                ddaSelecionado.ValorDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                ddaSelecionado.ListaDeParcelas = new List<Parcela> { parcelaDoDda };
                ddaSelecionado.DocumentoId = parcelaDoDda.NumeroInterno;
                ddaSelecionado.TipoDocumento = parcelaDoDda.CodigoDoTipoDeDocumento;
                listaDeDdaRetorno.Add(ddaSelecionado);
                // Recording the installment here is what the removal at the top of the loop reads.
                parcelasVinculadas.Add(parcelaDoDda);

            }
            return listaDeDdaRetorno;
        }

        /// <summary>
        /// Matches by document number: first against installments whose note number appears inside
        /// the title number, then against manual accounting entries by equal invoice number, with
        /// the partner's document always checked against the cedente's CNPJ root.
        /// </summary>
        private List<Dda> MontaListaDeDdaEmAbertoPorDocumento(List<Dda> ddasSelecionadas, List<TaxaDeCambio> taxasDeCambio, List<ContratoBancarioDePagamento> contratosDosDdas)
        {
            var listaDeDdaRetorno = new List<Dda>();
            if (!ddasSelecionadas.Any()) return listaDeDdaRetorno;

            var vencimentoDdaMenor = ddasSelecionadas.Min(x => x.VencimentoTitulo);
            var vencimentoDdaMaior = ddasSelecionadas.Max(x => x.VencimentoTitulo);
            this._filtroPorVencimento.DataDeInicio = vencimentoDdaMenor;
            this._filtroPorVencimento.DataDeTermino = vencimentoDdaMaior;
            this._filtroPorStatusDaParcela.ParcelasAbertas = true;
            this._filtroPorStatusDaParcela.ParcelasFechadas = false;
            var parcelasVinculadas = new List<Parcela>();
            var listaDeFiltros = new List<IFiltroDaParcela>() { _filtroPorVencimento, _filtroPorStatusDaParcela };
            var parcelasAbertas = _todasAsParcelas.ObtemAbertaPor(listaDeFiltros.ToArray());
            var forncedoresCodigoList = parcelasAbertas.GroupBy(x => x.CodigoFornecedor).Select(x => x.Key).ToList();
            var fornecedoresList = this._todosOsParceiros.ObterTodosPor(forncedoresCodigoList);
            var listaDeDadosFiscaisDoForncedor = this._todosOsDadosFiscaisDoParceiro.ObterTodosPor(forncedoresCodigoList,TipoDeEnderecoEnum.Entrega);
            fornecedoresList.ForEach(p => { p.DadosFiscais = listaDeDadosFiscaisDoForncedor.FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo); });
            foreach (var ddaSelecionado in ddasSelecionadas)
            {
                parcelasAbertas = parcelasAbertas.Where(p => parcelasVinculadas.Any(v => v.NumeroInterno == p.NumeroInterno && v.NumeroDaParcela == p.NumeroDaParcela) == false).ToList();
                var contratoDoDda = contratosDosDdas.FirstOrDefault(x => x.Codigo == ddaSelecionado.CodigoDoContrato);
                // Only trailing spaces and leading zeros are removed here; symbols stay.
                var numetoTituloDda = ddaSelecionado.NumeroTituloCobranca.TrimEnd().TrimStart('0');
                // First pass excludes manual accounting entries and accepts a note number found
                // anywhere in the title number, e.g. title "5501234" and note 1234. With the CNPJ
                // check on, the installment's branch must also equal the DDA's CompanyId.
                var encontrouParcela = contratoDoDda != null && contratoDoDda.ValidarCnpjDaEmpresaVinculoAutomaticoDda ?
                    parcelasAbertas.Where(
                    x => x.DataVencimento == ddaSelecionado.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaSelecionado.ValorNominalTitulo
                    && x.Filial == ddaSelecionado.CompanyId && numetoTituloDda.Contains(x.NumeroNota.ToString()) && x.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento).ToList() :
                    parcelasAbertas.Where(
                    x => x.DataVencimento == ddaSelecionado.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaSelecionado.ValorNominalTitulo
                    && numetoTituloDda.Contains(x.NumeroNota.ToString()) && x.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento).ToList();

                // Only when the first pass finds nothing: manual accounting entries whose invoice
                // number equals the title number once leading zeros are trimmed.
                if (!encontrouParcela.Any())
                    encontrouParcela = contratoDoDda != null && contratoDoDda.ValidarCnpjDaEmpresaVinculoAutomaticoDda ?
                    parcelasAbertas.Where(x => x.DataVencimento == ddaSelecionado.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaSelecionado.ValorNominalTitulo && x.Filial == ddaSelecionado.CompanyId && numetoTituloDda.Trim().TrimStart('0').Equals(x.NumeroDaFatura.Trim().TrimStart('0').ToString()) && x.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento).ToList() :
                    parcelasAbertas.Where(x => x.DataVencimento == ddaSelecionado.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaSelecionado.ValorNominalTitulo && numetoTituloDda.Trim().TrimStart('0').Equals(x.NumeroDaFatura.Trim().TrimStart('0').ToString()) && x.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento).ToList();
                if (contratoDoDda != null && contratoDoDda.NaoVincularDdaQuandoEncontrarMaisDeUmaParcela && encontrouParcela.Count > 1)
                {
                    continue;
                }
                var parcelaDoDda = encontrouParcela.FirstOrDefault();                
                if (parcelaDoDda == null)
                    continue;
                var forcedor = fornecedoresList.FirstOrDefault(x => x.Codigo == parcelaDoDda.CodigoFornecedor);
                if (forcedor == null)
                    continue;
                var cnpjParceiro = string.IsNullOrEmpty(forcedor.DadosFiscais?.Cnpj?.RemovaSimbolos()?.Trim()) ? forcedor.DadosFiscais?.Cpf?.RemovaSimbolos()?.Trim() : forcedor.DadosFiscais?.Cnpj?.RemovaSimbolos()?.Trim();
                // Unlike the invoice-number strategy, this CNPJ-root check applies whatever the
                // contract flag says.
                if (string.IsNullOrEmpty(cnpjParceiro) || !cnpjParceiro.Contains(ddaSelecionado.CedenteNumeroInscricao.RemovaSimbolos().Substring(0, 8)))
                { continue; }
                var dda = parcelaDoDda.TotalDoPagamento;
                if (_parametrosPagamento != null && _parametrosPagamento.SugerirDescontoPorInstrucao)
                {
                    parcelaDoDda.ValorDoDesconto = Convert.ToDecimal(ddaSelecionado.Valor1Desconto);
                    parcelaDoDda.TotalDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                    parcelaDoDda.TotalAPagar = dda - parcelaDoDda.ValorDoDesconto;
                }
                this._servicoDeParcela.UpdateParcelaImpostoRetido(new List<Parcela> { parcelaDoDda }, taxasDeCambio);
                this._servicoDeParcela.ObtemNovaParcelaPeloCampo(parcelaDoDda, "TotalDoPagamento", taxasDeCambio, false);                
                ddaSelecionado.DataPagamento = ddaSelecionado.VencimentoTitulo;
                ddaSelecionado.CodFilial = parcelaDoDda.CodigoDaFilial;
                ddaSelecionado.CodigoParceiro = parcelaDoDda.CodigoFornecedor;
                ddaSelecionado.NumeroNota = parcelaDoDda.NumeroNota.ToString();
                ddaSelecionado.EmissaoNota = parcelaDoDda.DataLancamento;
                ddaSelecionado.VencimentoNota = parcelaDoDda.DataVencimento;
                ddaSelecionado.ValorNota = Convert.ToDouble(dda);
                ddaSelecionado.ValorDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                ddaSelecionado.ListaDeParcelas = new List<Parcela> { parcelaDoDda };
                ddaSelecionado.DocumentoId = parcelaDoDda.NumeroInterno;
                ddaSelecionado.TipoDocumento = parcelaDoDda.CodigoDoTipoDeDocumento;
                // The DDA is returned unless another selected DDA has the same title number and
                // document and this installment is already in parcelasVinculadas; the installment
                // is recorded either way.
                var ddaEncontrado = ddasSelecionadas.FirstOrDefault(d => d.Codigo != ddaSelecionado.Codigo && d.NumeroTituloCobranca == ddaSelecionado.NumeroTituloCobranca && d.DocumentoId == ddaSelecionado.DocumentoId && parcelasVinculadas.Contains(parcelaDoDda));
                if (ddaEncontrado == null) listaDeDdaRetorno.Add(ddaSelecionado);
                parcelasVinculadas.Add(parcelaDoDda);
            }
            return listaDeDdaRetorno;
        }

        /// <summary>
        /// Matches by the cedente's inscription, plus the guarantor's in third-party mode: per
        /// contract, suppliers are found by full inscription or by root, and each supplier's open
        /// installments within the span of its DDAs are matched by due date and value.
        /// </summary>
        private List<Dda> MontaListaDeDdaEmAbertoPorIdentificacaoFiscal(List<Dda> ddasSelecionadas, List<TaxaDeCambio> taxasDeCambio, List<ContratoBancarioDePagamento> contratosDosDdas)
        {
            var listaDeDdaRetorno = new List<Dda>();
            foreach (var grupoDdaContrato in ddasSelecionadas.GroupBy(c => c.CodigoDoContrato))
            {
                // First throws when a DDA's contract is not among the fetched contracts.
                var contratoEscolhido = contratosDosDdas.First(x => x.Codigo == grupoDdaContrato.Key);
                // Root mode: inscriptions under 14 digits are padded and kept at 11, others padded
                // and cut to 8. Example: "123.456.789-01" gives "12345678901",
                // "12.345.678/0001-90" gives "12345678". Otherwise the whole inscription without
                // symbols is used.
                var parceirosIdentificadosNoDda = contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda ?
                    grupoDdaContrato.ToList().GroupBy(d => d.CedenteNumeroInscricao).Select(d => d.Key.NoSimbols().Length < TamanhoDoCnpjSemMascara ? d.Key.NoSimbols().PadLeft(11, '0').Substring(0, 11) : d.Key.NoSimbols().PadLeft(8, '0').Substring(0, 8)).ToList() :
                    grupoDdaContrato.ToList().GroupBy(d => d.CedenteNumeroInscricao).Select(d => d.Key.NoSimbols()).ToList();
                // Third-party mode appends the guarantors' inscriptions, reduced the same way; a
                // value present in both lists appears twice.
                if (contratoEscolhido.VinculoAutomaticoParaTerceiro)
                {
                    var parceirosIdentificadosNoDdaTerceiro = contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda ?
                     grupoDdaContrato.ToList().GroupBy(d => d.SacadorAvalistaNumeroInscricao).Select(d => d.Key.NoSimbols().Length < TamanhoDoCnpjSemMascara ? d.Key.NoSimbols().PadLeft(11, '0').Substring(0, 11) : d.Key.NoSimbols().PadLeft(8, '0').Substring(0, 8)).ToList() :
                     grupoDdaContrato.ToList().GroupBy(d => d.SacadorAvalistaNumeroInscricao).Select(d => d.Key.NoSimbols()).ToList();
                    parceirosIdentificadosNoDda.AddRange(parceirosIdentificadosNoDdaTerceiro);
                }

                var count = 0;
                int limitIdentificadorParceirosIdentificadosNoDda = 300;
                var fornecedores = new List<Parceiro>();
                var totalDeParceiros = parceirosIdentificadosNoDda.Count;

                // Partners are fetched in batches of 300 identifiers. Example: 650 identifiers
                // give queries of 300, 300 and 50.
                while (count < totalDeParceiros)
                {
                    var intervaloDeCnpj = parceirosIdentificadosNoDda.Skip(count).Take(limitIdentificadorParceirosIdentificadosNoDda).ToList();
                    var intervaloDeFornecedores = _todosOsParceiros.ObterListaPorCnpj(intervaloDeCnpj, null, contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda);
                    fornecedores.AddRange(intervaloDeFornecedores);
                    count += intervaloDeCnpj.Count;
                }



                foreach (var fornecedor in fornecedores)
                {
                    // The supplier's key is reduced like the DDA identifiers: in root mode 11
                    // digits for a natural person and 8 otherwise, else the full inscription
                    // without symbols.
                    var cnpjParceiro = contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda ? 
                        fornecedor.PessoaFisica ? fornecedor.CpfCnpj.NoSimbols().PadLeft(11, '0').Substring(0, 11) : fornecedor.CpfCnpj.NoSimbols().PadLeft(8, '0').Substring(0, 8) :
                        fornecedor.CpfCnpj.RemovaSimbolos();
                    // Root mode accepts DDAs whose inscription contains the key anywhere; full
                    // mode needs equality.
                    var ddasPorCnpjRaiz = contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda ?
                        grupoDdaContrato.ToList().Where(d => d.CedenteNumeroInscricao.NoSimbols().Contains(cnpjParceiro)).ToList()
                        : grupoDdaContrato.ToList().Where(d => d.CedenteNumeroInscricao.NoSimbols() == cnpjParceiro).ToList();
                    
                     if (contratoEscolhido.VinculoAutomaticoParaTerceiro)
                     {
                        var ddasTerceiro = contratoEscolhido.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda ? 
                            grupoDdaContrato.ToList().Where(d => d.SacadorAvalistaNumeroInscricao.NoSimbols().Contains(cnpjParceiro)).ToList():
                            grupoDdaContrato.ToList().Where(d => d.SacadorAvalistaNumeroInscricao.NoSimbols() == cnpjParceiro).ToList();

                        ddasPorCnpjRaiz.AddRange(ddasTerceiro);
                     }
                     
                    if (!ddasPorCnpjRaiz.Any()) continue;

                    // The installment query is narrowed to this supplier and to the due-date span
                    // of its own DDAs.
                    var vencimentoDdaMenor = ddasPorCnpjRaiz.Min(x => x.VencimentoTitulo);
                    var vencimentoDdaMaior = ddasPorCnpjRaiz.Max(x => x.VencimentoTitulo);
                    this._filtroPorVencimento.DataDeInicio = vencimentoDdaMenor;
                    this._filtroPorVencimento.DataDeTermino = vencimentoDdaMaior;
                    this._filtroPorStatusDaParcela.ParcelasAbertas = true;
                    this._filtroPorStatusDaParcela.ParcelasFechadas = false;
                    this._filtroPorFornecedor.CardCode = fornecedor.Codigo;
                    var listaDeFiltros = new List<IFiltroDaParcela>() { _filtroPorFornecedor, _filtroPorVencimento, _filtroPorStatusDaParcela };
                    var parcelasAbertasSuggest = _todasAsParcelas.ObtemAbertaPor(listaDeFiltros.ToArray());
                    if (!parcelasAbertasSuggest.Any()) continue;
                    // Retained tax is updated once for all candidate installments before matching.
                    _servicoDeParcela.UpdateParcelaImpostoRetido(parcelasAbertasSuggest, taxasDeCambio); 
                    var detalhesDaEmpresa = this._detalhesDaEmpresa.Obter(null);
                    // The list of taken installments starts empty for each supplier.
                    var parcelasVinculadas = new List<Parcela>();
                    foreach (var ddaAberta in ddasPorCnpjRaiz)
                    {                        
                        parcelasAbertasSuggest = parcelasAbertasSuggest.Where(p => parcelasVinculadas.Any(v=>v.NumeroInterno == p.NumeroInterno && v.NumeroDaParcela == p.NumeroDaParcela) == false).ToList();
                        // Candidates need the DDA's due date, its nominal value and no payment
                        // code yet (null or 0); with multiple branches active and the CNPJ check
                        // on, also the DDA's branch.
                        var encontrouParcela = detalhesDaEmpresa.MultiplasFiliaisAtivada && contratoEscolhido.ValidarCnpjDaEmpresaVinculoAutomaticoDda ? 
                            parcelasAbertasSuggest.Where(x => x.DataVencimento == ddaAberta.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaAberta.ValorNominalTitulo && x.Filial == ddaAberta.CompanyId && (x.CodigoDoPagamento.Equals(null) || x.CodigoDoPagamento == 0)).ToList()
                            :
                            parcelasAbertasSuggest.Where(x => x.DataVencimento == ddaAberta.VencimentoTitulo && x.TotalDoPagamento == (decimal)ddaAberta.ValorNominalTitulo && (x.CodigoDoPagamento.Equals(null) || x.CodigoDoPagamento == 0)).ToList();
                        if (contratoEscolhido.NaoVincularDdaQuandoEncontrarMaisDeUmaParcela && encontrouParcela.Count > 1){ 
                            continue;                
                        }
                        var parcelaDoDda = encontrouParcela.FirstOrDefault();
                        if (parcelaDoDda == null)
                           continue;
                        // Same discount suggestion and DDA fill as the other strategies; retained
                        // tax was already applied above.
                        var dda = parcelaDoDda.TotalDoPagamento;
                        if (_parametrosPagamento != null && _parametrosPagamento.SugerirDescontoPorInstrucao)
                        {
                            parcelaDoDda.ValorDoDesconto = Convert.ToDecimal(ddaAberta.Valor1Desconto);
                            parcelaDoDda.TotalDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                            parcelaDoDda.TotalAPagar = dda - parcelaDoDda.ValorDoDesconto;
                        }
                        this._servicoDeParcela.ObtemNovaParcelaPeloCampo(parcelaDoDda, "TotalDoPagamento", taxasDeCambio, false);
                        ddaAberta.DataPagamento = ddaAberta.VencimentoTitulo;
                        ddaAberta.CodFilial = parcelaDoDda.CodigoDaFilial;
                        ddaAberta.CodigoParceiro = parcelaDoDda.CodigoFornecedor;
                        ddaAberta.NumeroNota = parcelaDoDda.NumeroNota.ToString();
                        ddaAberta.EmissaoNota = parcelaDoDda.DataLancamento;
                        ddaAberta.VencimentoNota = parcelaDoDda.DataVencimento;
                        ddaAberta.ValorNota = Convert.ToDouble(dda);
                        ddaAberta.ListaDeParcelas = new List<Parcela> { parcelaDoDda };
                        ddaAberta.ValorDoPagamento = dda - parcelaDoDda.ValorDoDesconto;
                        ddaAberta.DocumentoId = parcelaDoDda.NumeroInterno;
                        ddaAberta.TipoDocumento = parcelaDoDda.CodigoDoTipoDeDocumento;
                        listaDeDdaRetorno.Add(ddaAberta);
                        parcelasVinculadas.Add(parcelaDoDda);
                    }
                }
            }
            return listaDeDdaRetorno;
        }

        /// <summary>
        /// Undoes links: each DDA whose boleto is allowed has the boleto cancelled when needed and
        /// is reset to EmAberto, one transaction per DDA. Returns a success text, or a warning text
        /// when any boleto was refused; refused ones are left as they are.
        /// </summary>
        public string DesfazerVinculo(List<Dda> listaDeDda)
        {
            var boleoteKeys = listaDeDda.Select(x => x.ChaveBoleto.To<long>()).ToList();
            var boletosDeDdaParaDesfazer = _servicoDePagamento.ObterPor(boleoteKeys);
            var situacoesPermitidas = new List<BoletoSituacao> { BoletoSituacao.Gerado, BoletoSituacao.Rejeitado, BoletoSituacao.Cancelado, BoletoSituacao.AguardandoAprovacao};
            var statusPermitidos = new List<BoletoStatus>() { BoletoStatus.Gerado, BoletoStatus.Cancelado };
            // A boleto is refused only when neither its status (Gerado, Cancelado) nor its
            // situation (Gerado, Rejeitado, Cancelado, AguardandoAprovacao) is in the allowed
            // lists.
            var boletosNaoPermitidos = boletosDeDdaParaDesfazer.Where(x => !statusPermitidos.Contains(x.BoeStatusEnum) && !situacoesPermitidas.Contains((BoletoSituacao)x.SituacaoDoBoleto)).ToList();
            var mensagem = "Processo [Desfazer Vínculo de DDA] realizado com sucesso!";
            var idsDeBoletosNaoPermitidos = boletosNaoPermitidos.Select(x => x.BoeKey).ToList();
            if (boletosNaoPermitidos.Any())
            {
                mensagem = "Boleto(s) com situação diferente de [Gerado / Rejeitado] não podem ser cancelados!";
            }
            // DDAs are kept by boleto key; a DDA whose boleto was not returned by ObterPor is
            // skipped inside the loop.
            var listaDeDdaPermitidos = listaDeDda.Where(d => !idsDeBoletosNaoPermitidos.Contains(d.ChaveBoleto)).ToList();
            foreach(var ddaPermitido in listaDeDdaPermitidos)
            {
                var boletoPermitidos = boletosDeDdaParaDesfazer.FirstOrDefault(x => x.BoeKey == ddaPermitido.ChaveBoleto);
                if (boletoPermitidos == null) continue;


                // Replaces the boleto's occurrence list with a single occurrence for the
                // cancellation.
                boletoPermitidos.ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>
                {
                    new OcorrenciasDoPagamento
                    {
                        ChaveBoleto = boletoPermitidos.BoeKey,
                        Ocorrencia = "Pagamento cancelado pelo processo [Desfazer Vínculo de DDA]",
                        Origem =  EnumOrigemOcorrenciaDoPagamento.DesfazerVinculoDda.To<int>(),
                        DataProcesso = DateTime.Now,
                        UsuarioProcesso = _userName
                    }
                };
                using (var transacao = this._controleDeTransacao.Crie())
                {
                    // A boleto already cancelled is not cancelled again; the DDA is still reset.
                    if (boletoPermitidos.BoeStatusEnum != BoletoStatus.Cancelado)
                        this._servicoDePagamento.Cancelar(new List<Boleto> { boletoPermitidos});
                    // Keys, partner and link contract are cleared and the status returns to
                    // EmAberto, so the DDA can be matched again.
                    ddaPermitido.CodigoDoContasAPagar = 0.To<int>();
                    ddaPermitido.ChaveBoleto = 0.To<int>();
                    ddaPermitido.CodigoParceiro = null;
                    ddaPermitido.StatusId = Convert.ToInt32(EnumDdaTipoStatus.EmAberto);
                    ddaPermitido.UsuarioDoProcesso = this._userName;
                    ddaPermitido.DataDoProcesso = DateTime.Now;
                    ddaPermitido.ContratoVinculo = 0;
                    this._todosDda.Atualizar(ddaPermitido);
                    transacao.Complete();
                }
            }
            return mensagem;
            
        }

        /// <summary>
        /// Imports every file found in the DDA directory of the given contract, or of all contracts
        /// when none, or one with code 0, is given. Each file is moved to the imported or error
        /// area after its attempt.
        /// </summary>
        public void ImportarDdaAutomatico(ContratoBancarioDePagamento contratoBancario = null,Action<string,object> logDeErro = null)
        {
            var listaDeContrato = contratoBancario?.Codigo == null || contratoBancario?.Codigo == 0
                ? new List<ContratoBancarioDePagamento>()
                : new List<ContratoBancarioDePagamento>
                    {contratoBancario};
            if (!listaDeContrato.Any())
            {
                listaDeContrato = this._servicoDoContrato.ObterTodos();
            }
            // Fails when no contract exists at all.
            if (!listaDeContrato.Any()) throw new Exception("Nenhum contrato bancario configurado para o processamento do DDA");
            foreach (var contrato in listaDeContrato)
            {
                // Directory and file filter come from each contract.
                var arquivos = this._servicoDeInfraArquivo.BuscarArquivos(contrato.DiretorioPadraoDeDda, contrato.FiltroParaArquivoDeDda);
                foreach (var arquivo in arquivos)
                {
                    try
                    {
                        ImportarDda(contrato, arquivo);
                        this._servicoDeInfraArquivo.MoverParaImportados(arquivo);
                    }
                    catch (Exception e)
                    {
                        // The failed file is moved and logged first; outside the service the
                        // exception then stops the remaining files and contracts.
                        this._servicoDeInfraArquivo.MoverParaErros(arquivo);
                        logDeErro?.Invoke("Erro: Não foi possivel processar o arquivo [" + Path.GetFileName(arquivo) + "], motivo " + e.Message, e);
                        if (!this.ChamadoPeloServico) throw;
                    }
                }
            }
        }

        /// <summary>
        /// The folders the open DDA search reads: each contract's default DDA directory.
        /// </summary>
        public ConfiguracaoDeDda Configuracao => new ConfiguracaoDeDda
        {
            Caminho0DdaEmAberto = ContratosComDiretorioDeDda().Select(c => c.DiretorioPadraoDeDda).ToArray()
        };

        /// <summary>
        /// Imports the files waiting in each contract's DDA folder, reporting one step per folder, and
        /// returns the DDAs still open.
        /// </summary>
        public List<Dda> BuscarDdaEmAberto(Action<int> acaoProgresso = null)
        {
            // Contracts without a DDA directory are left out; progress reports the number of
            // contracts done.
            var contratos = ContratosComDiretorioDeDda();
            for (var i = 0; i < contratos.Count; i++)
            {
                // When not called as the service, a failing file ends the whole search with its
                // exception.
                ImportarDdaAutomatico(contratos[i]);
                acaoProgresso?.Invoke(i + 1);
            }
            // Returns the open DDAs, with the other filter fields left at the FiltroDeDda
            // defaults.
            return ObterPor(new FiltroDeDda { StatusId = Convert.ToInt32(EnumDdaTipoStatus.EmAberto) });
        }

        /// <summary>
        /// Links the given DDAs to their installments by the automatic criteria in the service's order (fiscal id,
        /// document, invoice number), each criterion taking the DDAs the ones before it did not link, and returns
        /// the ones linked.
        /// </summary>
        public List<Dda> TentarVincularDdaAutomaticamente(List<Dda> listaDeDdas, Action<int> acaoProgresso = null)
        {
            var vinculados = new List<Dda>();
            foreach (var tipoDeVinculo in new[] { TipoVinculoDdaEnum.VinculoAutomaticoPorIdentificacaoFiscal, TipoVinculoDdaEnum.VinculoAutomaticoPorDocumento, TipoVinculoDdaEnum.VinculoAutomaticoPorNumeroFatura })
            {
                // Pending DDAs are those whose Codigo was not linked in an earlier pass.
                var pendentes = listaDeDdas.Where(d => vinculados.All(v => v.Codigo != d.Codigo)).ToList();
                if (!pendentes.Any()) break;

                var candidatos = MontarListaDeDdaEmAberto(pendentes, tipoDeVinculo);
                // Setting ContratoVinculo to the DDA's own contract makes VinculaPagamentoAoDda
                // link under that contract.
                candidatos.ForEach(d => d.ContratoVinculo = d.CodigoDoContrato);
                // Progress restarts at 0 for each pass, because VinculaPagamentoNoDda counts from
                // 0.
                var comErro = VinculaPagamentoNoDda(candidatos, acaoProgresso);
                // Linked DDAs are the candidates whose Codigo is not among the returned failures.
                vinculados.AddRange(candidatos.Where(c => comErro.All(e => e.Codigo != c.Codigo)));
            }
            return vinculados;
        }

        private List<ContratoBancarioDePagamento> ContratosComDiretorioDeDda()
            => this._servicoDoContrato.ObterTodos().Where(c => !string.IsNullOrEmpty(c.DiretorioPadraoDeDda)).ToList();

        /// <summary>
        /// Builds the DDA filters from the request, queries, and fills description fields when
        /// PreencherCombo is set.
        /// </summary>
        public List<Dda> ObterPor(FiltroDeDda filtroDeDda)
        {
            var filtros = ObterFitrosDda(filtroDeDda);            
            var ddas = this._todosDda.ObterPor(filtros.ToArray()).ToList();
            PreencherCombo(filtroDeDda.PreencherCombo,ddas);            
            return ddas;
        }

        private List<IFiltroDda> ObterFitrosDda(FiltroDeDda filtroDeDda)
        {
            var filtros = new List<IFiltroDda>();
            // A negative StatusId means no status filter.
            if (filtroDeDda.StatusId >= 0)
            {
                _filtroDdaPorStatus.StatusDda = filtroDeDda.StatusId;
                filtros.Add(_filtroDdaPorStatus);
            }

            // DateTime.MinValue means no bound; the due-date filter is added when either bound is
            // set, with the other left null.
            _filtroDdaPorVencimento.DataDeInicio = filtroDeDda.DataVencimentoDe != DateTime.MinValue ? filtroDeDda.DataVencimentoDe : null;
            _filtroDdaPorVencimento.DataDeTermino = filtroDeDda.DataVencimentoAte != DateTime.MinValue ? filtroDeDda.DataVencimentoAte : null;
            if(filtroDeDda.DataVencimentoDe != DateTime.MinValue || filtroDeDda.DataVencimentoAte != DateTime.MinValue) filtros.Add(_filtroDdaPorVencimento);
            if (filtroDeDda.CodigosDeFilial.Any())
            {
                _filtroDdaPorFilial.CodigosDeFilial = filtroDeDda.CodigosDeFilial;
                filtros.Add(_filtroDdaPorFilial);
            }
            if (filtroDeDda.CodigoDoContrato > 0)
            {
                _filtroDdaPorContrato.CodigoDoContrato = filtroDeDda.CodigoDoContrato;
                filtros.Add(_filtroDdaPorContrato);
            }

            if (!string.IsNullOrEmpty(filtroDeDda.CodegoFornecedor))
            {
                _filtroDdaPorFornecedor.CardCode = filtroDeDda.CodegoFornecedor;
                filtros.Add(_filtroDdaPorFornecedor);
            }
            // The service-link filter is added on every query, with whatever value the request
            // holds.
            _filtroDdaPorServicoVinculoAutomatico.ProcessoDdaServicoEnum = filtroDeDda.ProcessoDdaServicoEnum;
            filtros.Add(_filtroDdaPorServicoVinculoAutomatico);
            return filtros;
        }

        /// <summary>
        /// Fills readable descriptions on each DDA from status, branch and contract lists and from
        /// the code dictionaries, all loaded once per call. A code absent from a dictionary yields
        /// a default pair with a null Value, and that description is left as it was.
        /// </summary>
        private void PreencherCombo(bool preencherCombo, List<Dda> ddas)
        {
            if (!preencherCombo) return;
            if (ddas == null || !ddas.Any()) return;
            var statusDda = _todosStatusDda.ObterTodos();
            var filiais = _todasAsFiliais.ObterTodas();
            var contratos = _todosOsContratos.ObterTodos();
            var tipoDeProtesto = DdaCodigoParaProtesto.GetDdaCodigoParaProtesto().ToList();
            var tipoDeDesconto = DdaCodigoDeDesconto.GetDdaCodigoDeDesconto().ToList();
            var tipoDeMulta = DdaCodigoDeMulta.GetDdaCodigoDeMulta().ToList();
            var tipoJuroMora = DdaCodigoDeJurosMora.GetDdaCodigoDeJurosMora().ToList();
            ddas.ForEach(d => {
                var statusDescricao = statusDda.FirstOrDefault(x => x.Codigo == d.StatusId).Descricao;
                var filial = filiais.FirstOrDefault(f => f.Codigo == d.CompanyId);
                var contrato = contratos.FirstOrDefault(c => c.Codigo == d.CodigoDoContrato);
                var contratoVinculo = contratos.FirstOrDefault(c => c.Codigo == d.ContratoVinculo);
                var codigoDeProtesto = tipoDeProtesto.FirstOrDefault(t => t.Key == d.CodigoDeProtesto);
                var codigoDeDesconto1 = tipoDeDesconto.FirstOrDefault(t => t.Key == d.Codigo1Desconto);
                var codigoDeDesconto2 = tipoDeDesconto.FirstOrDefault(t => t.Key == d.Codigo2Desconto);
                var codigoDeDesconto3 = tipoDeDesconto.FirstOrDefault(t => t.Key == d.Codigo3Desconto);
                var codigoDeMulta = tipoDeMulta.FirstOrDefault(t => t.Key == d.CodigoMulta);
                var codigoDeJuroMora = tipoJuroMora.FirstOrDefault(t => t.Key == d.CodigoJurosMora);
                d.StatusDescricao = string.Format("{0} - {1}", d.StatusId, statusDescricao);
                d.FilialDescricao = string.Format("{0} - {1}", filial.Codigo, filial.NomeDaEmpresa);
                d.ContratoDescricao = contrato.DescricaoComContaEBanco;
                if (codigoDeProtesto.Value != null) d.CodigoDeProtestoDescricao = codigoDeProtesto.Value;
                if (codigoDeDesconto1.Value != null) d.Codigo1DescontoDescricao = codigoDeDesconto1.Value;
                if (codigoDeDesconto2.Value != null) d.Codigo2DescontoDescricao = codigoDeDesconto2.Value;
                if (codigoDeDesconto3.Value != null) d.Codigo3DescontoDescricao = codigoDeDesconto3.Value;
                if (codigoDeMulta.Value != null) d.CodigoMultaDescricao = codigoDeMulta.Value;
                if (codigoDeJuroMora.Value != null) d.CodigoJurosMoraDescricao = codigoDeJuroMora.Value;
                if (contratoVinculo != null) d.ContratoVinculoDescricao = contratoVinculo.DescricaoComContaEBanco;
            });
        }

        /// <summary>
        /// Updates each DDA on its own, with no transaction created here, stamping whether the
        /// service made the change.
        /// </summary>
        public void Atualiza(List<Dda> ddasParaAtualizar)
        {
            ddasParaAtualizar.ForEach(dda =>
            {
                dda.VinculoAutomaticoServico = ChamadoPeloServico;
                this._todosDda.Atualizar(dda);
            });
        }

        /// <summary>
        /// Configures the shared client from the contract's API settings and returns the client's
        /// test result text.
        /// </summary>
        public string TestarComunicacaoDdaOnlineApi(ContratoBancarioDePagamento contrato)
        {
            this._ddaOnline.Token = contrato.DdaTokenApi;
            this._ddaOnline.RefreshToken = contrato.DdaRefreshTokenApi;
            this._ddaOnline.BancoCodigo = contrato.CodigoDoBanco;
            this._ddaOnline.ChaveAutenticacao1 = contrato.DdaChaveAutenticacao1Api;
            this._ddaOnline.ChaveAutenticacao2 = contrato.DdaChaveAutenticacao2Api;
            this._ddaOnline.ChaveAutenticacao3 = contrato.DdaChaveAutenticacao3Api;
            this._ddaOnline.CodigoApi = contrato.DdaVersaoApi;
            // The validity is set ten minutes before now, so the stored token is already past its
            // validity when the test starts.
            this._ddaOnline.ValidadeToken = DateTime.Now.AddMinutes(-10d);
            this._ddaOnline.WsUriRegistro = contrato.DdaUrlProcessoApi;
            this._ddaOnline.WsUriToken = contrato.DdaUrlTokenApi;
            this._ddaOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi) contrato.DdaTipoAmbienteApi;
            // Without a certificate code on the contract the test runs with no certificate.
            if (contrato.DdaCertificadoApi <= 0)
                return _ddaOnline.TestarComunicacaoComWebService();
            
            // With one, the API record decides whether the certificate is loaded.
            var apiRegistro = _servicoApiDeDdaOnline.ObterPor(contrato.DdaVersaoApi);
            PreencherCertificadoDdaSeNecessario(contrato, apiRegistro,_ddaOnline);
            return _ddaOnline.TestarComunicacaoComWebService();
        }
        /// <summary>
        /// Loads the contract's certificate into the client when the API record enables
        /// certificates, throwing when it is missing, expired or cannot be loaded.
        /// </summary>
        private void PreencherCertificadoDdaSeNecessario(ContratoBancarioDePagamento contrato,IDdaOnlineApi apiRegistro, IDdaOnline ddaOnline)
        {
            
            if (!apiRegistro.HabilitaCertificado) return;
            var certificado = this._servicoCertificado.ObterPor(contrato.DdaCertificadoApi);
            if (certificado == null)
            {
                throw new Exception($"O Certifciado de Código [{contrato.DdaCertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
            if (certificado.DataDeExpiracao < DateTime.Now)
            {
                throw new Exception($"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato, está vencido!");
            }
           
            // The certificate file goes to the client as Base64 text together with its password,
            // under the names CERTIFICADO and CERTIFICADOSENHA.
            ddaOnline.ParametrosApi = new List<IParametroApi>
            {
                new ParametroApi { Nome = "CERTIFICADO", Valor = Convert.ToBase64String(certificado.Arquivo.Conteudo) },
                new ParametroApi { Nome = "CERTIFICADOSENHA", Valor = certificado.SenhaCertificado },
            };
            // Also loaded as an X509 certificate; a null result throws.
            ddaOnline.Certificado = this._servicoCertificado.CarregarX509Certificado(certificado);
            if (ddaOnline.Certificado == null)
            {
                throw new Exception($"Erro: Não foi possivel carregar o Certifciado de Código [{contrato.DdaCertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
        }
    }
}
