/*
 * Repository contract for accounts linked to statement configuration categories. Every write takes
 * an array, and reads are keyed by category ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracaoCategoriaConta
    {
        List<ExtratoConfiguracaoCategoriaConta> ObterTodosPor(int[] categoriasIds);
        void Incluir(ExtratoConfiguracaoCategoriaConta[] contas);
        void Atualizar(ExtratoConfiguracaoCategoriaConta[] contas);
        void Remover(ExtratoConfiguracaoCategoriaConta[] contas);
    }
}
