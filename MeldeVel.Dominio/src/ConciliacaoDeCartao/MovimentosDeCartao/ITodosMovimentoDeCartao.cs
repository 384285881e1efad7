/*
 * Repository contract for MovimentoDeCartao. It reads by a single code, a list of codes, params
 * filters, a comprovante line id, or everything. It also inserts, updates and removes in batches.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public interface ITodosMovimentoDeCartao {
        MovimentoDeCartao ObterPor(int codigo);
        List<MovimentoDeCartao> ObterPor(params IFiltraMovimentoDeCartao[] filtros);
        List<MovimentoDeCartao> ObterPor(List<int> codigos);
        List<MovimentoDeCartao> ObterMovimentosPor(int comprovanteDeCartaoLinhaId);
        List<MovimentoDeCartao> ObterTodos();

        void Incluir(List<MovimentoDeCartao> movimentosDeCartao);
        void Atualizar(List<MovimentoDeCartao> movimentosDeCartao);
        void Remover(List<MovimentoDeCartao> movimentosDeCartao);
        /// <summary>
        /// These targeted updates take movement ids rather than entities, with one shared value for
        /// the listed ids.
        /// </summary>
        void AtualizarDataDeCredito(List<int> movimentosAtualizar, DateTime dataDeCredito);
        void AtualizarLcmTaxa(List<int> movimentosIds, int lancamentoContabilIdTaxa);
        /// <summary>
        /// Sets one LancamentoContabil id and one status id together for the listed movements.
        /// </summary>
        void AtualizarStatuELcmId(List<int> movimentosIds, int lancamentoContabilId, int statusId);
    }
}
