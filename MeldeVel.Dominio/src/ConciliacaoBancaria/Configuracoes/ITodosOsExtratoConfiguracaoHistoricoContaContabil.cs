/*
 * Repository contract for accounting-account history entries of statement categories. It offers
 * full listing, lookup by id, reads by category ids, and array-based insert, update and removal.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracaoHistoricoContaContabil
    {
        List<ExtratoConfiguracaoHistoricoContaContabil> ObterTodos();
        ExtratoConfiguracaoHistoricoContaContabil ObterPor(int Id);
        List<ExtratoConfiguracaoHistoricoContaContabil> ObterTodosPor(int[] categoriasId);
        void Incluir(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil);
        void Atualizar(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil);
        void Remover(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil);
    }
}
