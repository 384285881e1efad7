/*
 * Answers card-movement queries by turning a FiltroMovimentoDeCartao into a set of individual
 * IFiltraMovimentoDeCartao filters and passing them to the movement repository. A query goes
 * through ObterPor(FiltroMovimentoDeCartao): it first checks that the date period required by the
 * filter's origin is present, then ObterListaDeFiltros converts the filter into individual
 * filters, and then the params overload hands them to ITodosMovimentoDeCartao. Every collaborator
 * is injected through the constructor and held in readonly fields shared by the class's methods.
 * Company details are read once per assignment during construction and kept for the instance's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Conciliacao.WebServices;
using MeldeVel.Infra.Tipos;
using B1SLayer;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Repository that every query in this class ends at; the params overload of ObterPor
        /// forwards its filters here unchanged.
        /// </summary>
        private readonly ITodosMovimentoDeCartao _todosMovimentoDeCartao;
        private readonly ITodosComprovanteDeCartaoDoSap _todosComprovanteDeCartaoDoSap;
        private readonly IFiltroComprovanteDeCartaoPorParcela _filtroComprovanteDeCartaoPorParcela;
        private readonly IFiltroComprovanteDeCartaoPorStatusBaixa _filtroComprovanteDeCartaoPorStatusBaixa;
        private readonly IFiltroComprovanteDeCartaoPorStatusReconhecimento _filtroComprovanteDeCartaoPorStatusReconhecimento;
        private readonly IFiltroComprovanteDeCartaoPorStatusCancelado _filtroComprovanteDeCartaoPorStatusCancelado;
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IFiltraMovimentoDeCartaoPorConsolidador _filtraMovimentoDeCartaoPorConsolidador;
        private readonly IFiltraMovimentoDeCartaoPorContrato _filtraMovimentoDeCartaoPorContrato;
        private readonly IFiltraMovimentoDeCartaoPorDataDaTransacao _filtraMovimentoDeCartaoPorDataDaTransacao;
        private readonly IFiltraMovimentoDeCartaoPorDataDeDebitoCredito _filtraMovimentoDeCartaoPorDataDeDebitoCredito;
        private readonly IFiltraMovimentoDeCartaoPorDataDeVencimento _filtraMovimentoDeCartaoPorDataDeVencimento;
        private readonly IFiltraMovimentoDeCartaoPorDepositoId _filtraMovimentoDeCartaoPorDepositoId;
        private readonly IFiltraMovimentoDeCartaoPorFilial _filtraMovimentoDeCartaoPorFilial;
        private readonly IFiltraMovimentoDeCartaoPorImportacaoLinhaId _filtraMovimentoDeCartaoPorImportacaoLinhaId;
        private readonly IFiltraMovimentoDeCartaoPorLancamentoContabilId _filtraMovimentoDeCartaoPorLancamentoContabilId;
        private readonly IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa _filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa;
        private readonly IFiltraMovimentoDeCartaoPorOperadora _filtraMovimentoDeCartaoPorOperadora;
        private readonly IFiltraMovimentoDeCartaoPorOrigem _filtraMovimentoDeCartaoPorOrigem;
        private readonly IFiltraMovimentoDeCartaoPorStatus _filtraMovimentoDeCartaoPorStatus;
        private readonly IFiltroComprovanteDeCartaoPorResumo _filtroComprovanteDeCartaoPorResumo;
        private readonly IFiltroComprovanteDeCartaoPorDataDoResumo _filtroComprovanteDeCartaoPorDataDoResumo;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosComprovanteDeCartaoLog _todosComprovanteDeCartaoLog;
        private readonly IFiltroComprovanteDeCartaoPorColecao _filtroComprovanteDeCartaoPorColecao;
        private readonly IFiltroComprovanteDeCartaoPorId _filtroComprovanteDeCartaoPorId;
        private readonly IFiltroComprovanteDeCartaoPorDocBaixa _filtroComprovanteDeCartaoPorDocBaixa;
        private readonly ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private readonly IServicoDeEquipamentoDeCartao _servicoDeEquipamentoDeCartao;
        private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly ITodosMotivosDeAjuste _todosMotivosDeAjuste;
        private readonly ITodosOsProdutosDoContrato _todosOsProdutosDoContrato;
        private readonly IFiltraMovimentoDeCartaoPorTipoDeMovimento _filtraMovimentoDeCartaoPorTipoDeMovimento;
        private readonly ITodasAsTaxaParcelamento _todasAsTaxaParcelamento;
        private readonly IFiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica _filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly ITodosOsDepositoSap _todosOsDepositoSap;
        /// <summary>
        /// Plain mutable auto-property on the service instance, so its value is shared by every
        /// caller that holds this same instance.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// Holds whatever detalhesDaEmpresa.Obter() returned at construction; being readonly, the
        /// field cannot be pointed at newer details later.
        /// </summary>
        private readonly DetalheDaEmpresa _dadosDetalhesDaEmpresa;
        private const int NumeroZero = 0;
        private const int NumeroUm = 1;
        /// <summary>
        /// Two-letter country code kept as a constant so it is written in one place.
        /// </summary>
        private const string CodigoPaisBrasil = "BR";
        private readonly ITodosComprovanteDeCartao _todosComprovanteDeCartao;
        /// <summary>
        /// Readonly instance field rather than a const, but no constructor assigns it, so every
        /// instance gets 150.
        /// </summary>
        private readonly int _nrComprovantePorDeposito = 150;

        /// <summary>
        /// Dependency-injection constructor: it stores each collaborator and calls
        /// detalhesDaEmpresa.Obter() right away. Apart from that call, no parameter is checked for
        /// null, so a null collaborator only fails when a method first uses it. A null
        /// detalhesDaEmpresa, however, throws NullReferenceException here and the service is never
        /// created.
        /// </summary>
        public ServicoDeMovimentoDeCartao(ITodosMovimentoDeCartao todosMovimentoDeCartao, ITodosComprovanteDeCartaoDoSap todosComprovanteDeCartaoDoSap,
            IFiltroComprovanteDeCartaoPorParcela filtroComprovanteDeCartaoPorParcela, IFiltroComprovanteDeCartaoPorStatusBaixa filtroComprovanteDeCartaoPorStatusBaixa,
            IFiltroComprovanteDeCartaoPorStatusReconhecimento filtroComprovanteDeCartaoPorStatusReconhecimento,
            IFiltroComprovanteDeCartaoPorStatusCancelado filtroComprovanteDeCartaoPorStatusCancelado,
            IFiltroComprovanteDeCartaoPorResumo filtroComprovanteDeCartaoPorResumo, IFiltroComprovanteDeCartaoPorDataDoResumo filtroComprovanteDeCartaoPorDataDoResumo,
            IFiltroComprovanteDeCartaoPorColecao filtroComprovanteDeCartaoPorColecao, IFiltroComprovanteDeCartaoPorId filtroComprovanteDeCartaoPorId,
            IFiltroComprovanteDeCartaoPorDocBaixa filtroComprovanteDeCartaoPorDocBaixa,
            IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito, IControleDeTransacao controleDeTransacao, IFiltraMovimentoDeCartaoPorConsolidador filtraMovimentoDeCartaoPorConsolidador,
            IFiltraMovimentoDeCartaoPorContrato filtraMovimentoDeCartaoPorContrato, IFiltraMovimentoDeCartaoPorDataDaTransacao filtraMovimentoDeCartaoPorDataDaTransacao,
            IFiltraMovimentoDeCartaoPorDataDeDebitoCredito filtraMovimentoDeCartaoPorDataDeDebitoCredito, IFiltraMovimentoDeCartaoPorDataDeVencimento filtraMovimentoDeCartaoPorDataDeVencimento,
            IFiltraMovimentoDeCartaoPorDepositoId filtraMovimentoDeCartaoPorDepositoId, IFiltraMovimentoDeCartaoPorFilial filtraMovimentoDeCartaoPorFilial,
            IFiltraMovimentoDeCartaoPorImportacaoLinhaId filtraMovimentoDeCartaoPorImportacaoLinhaId, IFiltraMovimentoDeCartaoPorLancamentoContabilId filtraMovimentoDeCartaoPorLancamentoContabilId,
            IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa, IFiltraMovimentoDeCartaoPorOperadora filtraMovimentoDeCartaoPorOperadora,
            IFiltraMovimentoDeCartaoPorOrigem filtraMovimentoDeCartaoPorOrigem, IFiltraMovimentoDeCartaoPorStatus filtraMovimentoDeCartaoPorStatus, IUsuarioConectado usuarioConectado,
            ITodosComprovanteDeCartaoLog todosComprovanteDeCartaoLog,
            ITodasAsFilialDoContrato todasAsFilialDoContrato, IServicoDeEquipamentoDeCartao servicoDeEquipamentoDeCartao, IDetalhesDaEmpresa detalhesDaEmpresa, ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodosConsolidadorDeCartao todosConsolidadorDeCartao, ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            ITodosMotivosDeAjuste todosMotivosDeAjuste, ITodosOsProdutosDoContrato todosOsProdutosDoContrato, IFiltraMovimentoDeCartaoPorTipoDeMovimento filtraMovimentoDeCartaoPorTipoDeMovimento,
            ITodasAsTaxaParcelamento todasAsTaxaParcelamento, IFiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica, ITodosSboVersion todosSboVersion,
            ITodosOsDepositoSap todosOsDepositoSap, ITodosComprovanteDeCartao todosComprovanteDeCartao
            )
        {

            _todosMovimentoDeCartao = todosMovimentoDeCartao;
            _todosComprovanteDeCartaoDoSap = todosComprovanteDeCartaoDoSap;
            _filtroComprovanteDeCartaoPorParcela = filtroComprovanteDeCartaoPorParcela;
            _filtroComprovanteDeCartaoPorStatusBaixa = filtroComprovanteDeCartaoPorStatusBaixa;
            _filtroComprovanteDeCartaoPorStatusReconhecimento = filtroComprovanteDeCartaoPorStatusReconhecimento;
            _filtroComprovanteDeCartaoPorStatusCancelado = filtroComprovanteDeCartaoPorStatusCancelado;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _controleDeTransacao = controleDeTransacao;
            _filtraMovimentoDeCartaoPorDepositoId = filtraMovimentoDeCartaoPorDepositoId;
            _filtraMovimentoDeCartaoPorLancamentoContabilId = filtraMovimentoDeCartaoPorLancamentoContabilId;
            _filtroComprovanteDeCartaoPorResumo = filtroComprovanteDeCartaoPorResumo;
            _filtroComprovanteDeCartaoPorDataDoResumo = filtroComprovanteDeCartaoPorDataDoResumo;
            _usuarioConectado = usuarioConectado;
            _todosComprovanteDeCartaoLog = todosComprovanteDeCartaoLog;
            _filtroComprovanteDeCartaoPorColecao = filtroComprovanteDeCartaoPorColecao;
            _filtroComprovanteDeCartaoPorId = filtroComprovanteDeCartaoPorId;
            _filtroComprovanteDeCartaoPorDocBaixa = filtroComprovanteDeCartaoPorDocBaixa;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _servicoDeEquipamentoDeCartao = servicoDeEquipamentoDeCartao;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            // Obter runs inside the constructor, so any exception it raises stops construction
            // instead of surfacing later at query time.
            _dadosDetalhesDaEmpresa = detalhesDaEmpresa.Obter();
            _filtroComprovanteDeCartaoPorStatusCancelado = filtroComprovanteDeCartaoPorStatusCancelado;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _controleDeTransacao = controleDeTransacao;
            _filtraMovimentoDeCartaoPorConsolidador = filtraMovimentoDeCartaoPorConsolidador;
            _filtraMovimentoDeCartaoPorContrato = filtraMovimentoDeCartaoPorContrato;
            _filtraMovimentoDeCartaoPorDataDaTransacao = filtraMovimentoDeCartaoPorDataDaTransacao;
            _filtraMovimentoDeCartaoPorDataDeDebitoCredito = filtraMovimentoDeCartaoPorDataDeDebitoCredito;
            _filtraMovimentoDeCartaoPorDataDeVencimento = filtraMovimentoDeCartaoPorDataDeVencimento;
            _filtraMovimentoDeCartaoPorDepositoId = filtraMovimentoDeCartaoPorDepositoId;
            _filtraMovimentoDeCartaoPorFilial = filtraMovimentoDeCartaoPorFilial;
            _filtraMovimentoDeCartaoPorImportacaoLinhaId = filtraMovimentoDeCartaoPorImportacaoLinhaId;
            _filtraMovimentoDeCartaoPorLancamentoContabilId = filtraMovimentoDeCartaoPorLancamentoContabilId;
            _filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa = filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa;
            _filtraMovimentoDeCartaoPorOperadora = filtraMovimentoDeCartaoPorOperadora;
            _filtraMovimentoDeCartaoPorOrigem = filtraMovimentoDeCartaoPorOrigem;
            _filtraMovimentoDeCartaoPorStatus = filtraMovimentoDeCartaoPorStatus;
            _filtroComprovanteDeCartaoPorResumo = filtroComprovanteDeCartaoPorResumo;
            _filtroComprovanteDeCartaoPorDataDoResumo = filtroComprovanteDeCartaoPorDataDoResumo;
            _usuarioConectado = usuarioConectado;
            _todosComprovanteDeCartaoLog = todosComprovanteDeCartaoLog;
            _filtroComprovanteDeCartaoPorColecao = filtroComprovanteDeCartaoPorColecao;
            _filtroComprovanteDeCartaoPorId = filtroComprovanteDeCartaoPorId;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _servicoDeEquipamentoDeCartao = servicoDeEquipamentoDeCartao;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todosMotivosDeAjuste = todosMotivosDeAjuste;
            _todosOsProdutosDoContrato = todosOsProdutosDoContrato;
            _filtraMovimentoDeCartaoPorTipoDeMovimento = filtraMovimentoDeCartaoPorTipoDeMovimento;
            _todasAsTaxaParcelamento = todasAsTaxaParcelamento;
            _filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica = filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica;
            _todosSboVersion = todosSboVersion;
            _todosOsDepositoSap = todosOsDepositoSap;
            _dadosDetalhesDaEmpresa = detalhesDaEmpresa.Obter();
            _todosComprovanteDeCartao = todosComprovanteDeCartao;
        }

        /// <summary>
        /// Low-level query that passes the filter array straight to the repository. Called with no
        /// arguments, C# supplies an empty array, and the repository decides what an empty filter
        /// set returns. Passing an explicit null sends null through unchanged.
        /// </summary>
        public List<MovimentoDeCartao> ObterPor(params IFiltraMovimentoDeCartao[] filtros)
        {
            return _todosMovimentoDeCartao.ObterPor(filtros);
        }

        /// <summary>
        /// High-level query used when the caller has a single filter object instead of ready-made
        /// filters.
        /// </summary>
        public List<MovimentoDeCartao> ObterPor(FiltroMovimentoDeCartao filtro)
        {
            // Validation has to run first: an origin that lacks its required date period throws
            // here, before any filter is built or the repository is queried. For example, Origem =
            // VendaBb with DataDebitoCreditoInicio set but DataDebitoCreditoTermino null fails at
            // this point.
            ValidaDataFiltroProcesso(filtro);
            // ObterListaDeFiltros turns the populated fields of the filter object into individual
            // filter instances. ToArray then adapts the result to the params overload below.
            var listaDeFiltros = ObterListaDeFiltros(filtro);
            return ObterPor(listaDeFiltros.ToArray());
        }

        /// <summary>
        /// Enforces one rule per origin: RelatorioVisaDebito needs both transaction dates, VendaBb
        /// needs both debit/credit dates, and any other origin passes without a date check. Origem
        /// is an int compared against the TipoDeConciliacao enum cast to int.
        /// </summary>
        private void ValidaDataFiltroProcesso(FiltroMovimentoDeCartao filtro)
        {
            // The first check ends with no return, so when it passes, control falls through to the
            // VendaBb test below.
            if (filtro.Origem == (int)MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao.RelatorioVisaDebito)
                if (!filtro.DataTransacaoInicio.HasValue || !filtro.DataTransacaoTermino.HasValue)
                {
                    // Throws a plain Exception whose Portuguese message is meant for the user.
                    // Callers cannot catch this case by a more specific exception type.
                    throw new Exception("Informar o período de 'Data da Transação' para filtrar os movimentos");
                }

            // Early return: for any origin other than VendaBb, the method ends here with no
            // further checks.
            if (filtro.Origem != (int)MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao.VendaBb) return;
            // Both debit/credit bounds must have values; a filter with only one of them set is
            // rejected just like a filter with neither.
            if (!filtro.DataDebitoCreditoInicio.HasValue || !filtro.DataDebitoCreditoTermino.HasValue)
            {
                // Same plain Exception style as the transaction-date check, here naming the 'Data
                // Debito/Credito' period the user has to fill in.
                throw new Exception("Informar o período de 'Data Debito/Credito' para filtar os movimentos");
            }
        }

    }
}
