/*
 * Drives bank statement processing runs from import to reconciliation. Runs are imported from a
 * file, a configuration or API origins, or imported automatically per configuration. They are then
 * processed, cancelled, reconciled, or have their reconciliation undone. The service also reads
 * runs and their lines, saves edited lines and records a status on failed runs.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using System.Collections.Generic;
using System;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public interface IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// A settable flag, keeping its spelling ChamdoPeloServico, exposed on the service contract
        /// itself.
        /// </summary>
        bool ChamdoPeloServico { get; set; }
        ExtratoProcessamento ObterPor(int id);
        List<ExtratoProcessamento> ObterPor(FiltraExtratoProcessamento filtro);
        /// <summary>
        /// Because of params, callers may pass any number of filters, including none.
        /// </summary>
        List<ExtratoProcessamento> ObterPor(params IFiltraExtratoProcessamento[] filtros);
        List<ExtratoProcessamentoLinha> ObterLinhasPor(int[] processamentoIds, bool preencherCombo = false);
        /// <summary>
        /// All four parameters default to null. The progress Action receives two ints and a string.
        /// </summary>
        void Importar(ExtratoConfiguracao extratoConfiguracao = null, string fileName = null, List<OrigemDeImportacaoDeExtratoApi> origemDeImportacaoDeExtratoApi = null, Action<int, int, string> barraDeProgresso = null);
        void ImportacaoAutomatica(ExtratoConfiguracao extratoConfiguracao, Action<string> logDeErroServico = null);
        void ImportacaoAutomaticaPorApi(ExtratoConfiguracao extratoConfiguracao, Action<string> logDeErroServico = null);
        /// <summary>
        /// Unlike the other batch operations, Remover takes a progress callback with no default, so
        /// callers must pass one, even if null.
        /// </summary>
        void Remover(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso);
        void Processar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null);
        void Cancelar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null);
        void Reconciliar(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null);
        /// <summary>
        /// Besides the bool result, returns text through the out parameter mensagem.
        /// </summary>
        bool ExistemPreLancamentoParaDesfazer(List<ExtratoProcessamento> extratoProcessamentos, out string mensagem);
        void DesfazerReconciliacao(List<ExtratoProcessamento> extratoProcessamentos, Action<int, int, string> barraProgresso = null);
        void Salvar(List<ExtratoProcessamentoLinha> processamentoLinhas);
        void AtualizarStatusExtratoComoErroNoProcessamento(List<ExtratoProcessamento> retornos, ExtratoProcessamentoStatusEnum status);
    }
}
