/*
 * Service contract for MovimentoDeCartao that pairs list-based Valida methods with Processar
 * methods. The Valida methods take movements, usually with an optional filialFiltro that defaults
 * to 0, and return a list of movements. The Processar methods act on a list and can report
 * progress through an optional Action<string>. Besides sales and payment reconciliation, the
 * contract covers receivables generation, accounting entries and their cancellation, and
 * administration-fee entries built from RelatorioAnaliseDeVenda. It also covers bulk updates of
 * credit date, values and observation, plus a settable ChamadoPeloServico flag.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao {
    public interface IServicoDeMovimentoDeCartao {
        bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// Movements can be read in three ways: by params filters, by one FiltroMovimentoDeCartao
        /// object, or by a list of movement ids.
        /// </summary>
        List<MovimentoDeCartao> ObterPor(params IFiltraMovimentoDeCartao[] filtros);
        List<MovimentoDeCartao> ObterPor(FiltroMovimentoDeCartao filtro);
        List<MovimentoDeCartao> ObterPor(List<int> movimentoIds);
        List<MovimentoDeCartao> ValidaConciliacaoAutomaticaDeVenda(List<MovimentoDeCartao> movimentos, int filialFiltro = 0);
        /// <summary>
        /// progresso is optional and is null whenever the caller omits it.
        /// </summary>
        void ProcessarConciliacaoDeVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null);
        /// <summary>
        /// Manual sales reconciliation works on one movement and one ComprovanteDeCartaoSap, unlike
        /// the list-based automatic path.
        /// </summary>
        void ProcessarConciliacaoDeVendaManual(MovimentoDeCartao movimento, ComprovanteDeCartaoSap comprovantesDeCartao);
        void DesfazerConciliacaoDeVenda(List<MovimentoDeCartao> movimentos);
        List<MovimentoDeCartao> ValidaMovimentoComDepositoAgrupado(List<MovimentoDeCartao> movimentos);
        List<MovimentoDeCartao> ValidaMovimentoComLancamentoContabilAgrupado(List<MovimentoDeCartao> movimentos);
        /// <summary>
        /// This is the broadest payment variant: novaTransacao defaults to true, and progresso and
        /// movimentoComErro are null when omitted.
        /// </summary>
        void ProcessarConciliacaoDePagamento(List<MovimentoDeCartao> movimentos, bool novaTransacao = true, Action<string> progresso = null, List<MovimentoDeCartao> movimentoComErro = null);
        List<MovimentoDeCartao> ValidaConciliacaoAutomaticaDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0);
        /// <summary>
        /// Manual payment reconciliation takes a list of movements but only a single
        /// ComprovanteDeCartaoSap.
        /// </summary>
        void ProcessarConciliacaoDePagamentoManual(List<MovimentoDeCartao> movimentos, ComprovanteDeCartaoSap comprovanteDeCartao, Action<string> progresso = null);
        /// <summary>
        /// Takes a TipoDeConciliacaoManualEnum alongside the movements and a single receipt. The
        /// progress callback is optional.
        /// </summary>
        void GerarLcmOuConciliacaoDeMovimentoCancelamento(List<MovimentoDeCartao> movimentos, ComprovanteDeCartaoSap comprovanteDeCartao, TipoDeConciliacaoManualEnum tipoDeConciliacaoManualEnum, Action<string> progresso = null);
        void DesfazerConciliacaoDePagamento(List<MovimentoDeCartao> movimentos);
        List<MovimentoDeCartao> ValidaGeracaoAutomaticaContasReceberDeVenda(List<MovimentoDeCartao> movimentos, int filialFiltro = 0);
        List<MovimentoDeCartao> ValidaGeracaoAutomaticaContasReceberDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0);
        void ProcessarGeracaoDeContasReceberDeVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null);
        void ProcessarGeracaoDeContasReceberDePagamento(List<MovimentoDeCartao> movimentos, Action<string> progresso = null);
        List<MovimentoDeCartao> ValidaGeracaoAutomaticaLancamentoContabilDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0);
        void ProcessarGeracaoDeLancamentoContabilDePagamento(List<MovimentoDeCartao> movimentos, Action<string> progresso = null);
        List<MovimentoDeCartao> ValidaCancelamentoAutomaticaLancamentoContabilDePagamento(List<MovimentoDeCartao> movimentos);
        /// <summary>
        /// Unlike the other processing methods, atualizarProgresso has no default here, so callers
        /// must pass it explicitly.
        /// </summary>
        void ProcessarCancelamentoDeLancamentoContabilDeMovimentoDeCartao(List<MovimentoDeCartao> movimentos, Action<string> atualizarProgresso);
        /// <summary>
        /// A single DateTime is given for the whole list of movements.
        /// </summary>
        void AtualizacaoDaDataDeCreditoDosMovimentos(List<MovimentoDeCartao> movimentos, DateTime dataDeCredito);
        /// <summary>
        /// Fee accounting works on RelatorioAnaliseDeVenda rows, which ObterRelatorioAnaliseDeVenda
        /// returns for a FiltroMovimentoDeCartao, rather than on movements directly.
        /// </summary>
        List<RelatorioAnaliseDeVenda> ObterRelatorioAnaliseDeVenda(FiltroMovimentoDeCartao filtro);
        void ProcessarGeracaoDeLancamentoContabilDeTaxaAdministracaoDeVenda(List<RelatorioAnaliseDeVenda> relatoriosAnaliseVenda, Action<string> progresso);
        void ProcessarCancelamentoDeLancamentoContabilDeTaxaAdministracaoDeVenda(List<RelatorioAnaliseDeVenda> relatoriosAnaliseVenda, Action<string> progresso);
        void AtuazarValoresDosMovimentos(List<MovimentoDeCartao> movimentos);
        /// <summary>
        /// A single observacao string is given for the whole list of movements.
        /// </summary>
        void AtuazarObservacaoDosMovimentos(List<MovimentoDeCartao> movimentos, string observacao);
        List<AnaliseComissaoTarifa> ObterAnaliseComissaoTarifa(FiltroMovimentoDeCartao filtro);
        List<MovimentoDeCartao> ObterMovimentoParaConciliacaoAutomatica(FiltroMovimentoDeCartao filtro);
        void AtualizarMovimentoProcessadoPeloServico(List<MovimentoDeCartao> movimentosDeCartao);
    }
}
