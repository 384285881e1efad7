/*
 * Repository contract for processing-run lines. Lines are read by line ids, by bank account, by
 * one run or by several runs, where the preLancamento flag defaults to false. Insert, update and
 * removal take params, and RemoverTodos drops every line of the given runs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public interface ITodosOsExtratoProcessamentoLinha
    {
        List<ExtratoProcessamentoLinha> ObterPor(int[] ids);
        List<ExtratoProcessamentoLinha> ObterPorConta(string contaBancaria);
        List<ExtratoProcessamentoLinha> ObterTodosPor(int processamentoId);
        List<ExtratoProcessamentoLinha> ObterTodosPor(int[] processamentoId, bool preLancamento = false);
        void Incluir(params ExtratoProcessamentoLinha[] linhas);
        void Atualizar(params ExtratoProcessamentoLinha[] linhas);
        void Remover(params ExtratoProcessamentoLinha[] linhas);
        void RemoverTodos(int[] processamentoIds);
    }
}
