/*
 * Repository contract for statement configuration categories. It has a single insert returning an
 * int, array-based update and removal, and reads by id or by several configuration ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracaoCategoria
    {
        ExtratoConfiguracaoCategoria ObterPor(int id);
        List<ExtratoConfiguracaoCategoria> ObterTodosPor(int[] configuracoesId);
        int Incluir(ExtratoConfiguracaoCategoria categoria);
        void Atualizar(ExtratoConfiguracaoCategoria[] categorias);
        void Remover(ExtratoConfiguracaoCategoria[] categorias);
    }
}
