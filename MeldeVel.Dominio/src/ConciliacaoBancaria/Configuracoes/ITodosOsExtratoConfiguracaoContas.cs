/*
 * Repository contract for ExtratoConfiguracaoContas. Its writes take a List rather than the arrays
 * its sibling repositories use, and its reads cover all rows, one id, or several configuration
 * ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracaoContas
    {
        List<ExtratoConfiguracaoContas> ObterTodos();
        ExtratoConfiguracaoContas ObterPor(int id);
        List<ExtratoConfiguracaoContas> ObterTodosPor(int[] configuracaoId);
        void Incluir(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas);
        void Atualizar(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas);
        void Remover(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas);
    }
}
