/*
 * Repository contract for ArquivosAdministracaoDeCredito lists: bulk include, update and remove,
 * plus queries by serial numbers, nosso numero values, remittance id or boleto ids with a movement
 * id.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public interface ITodosOsArquivosAdminCredito
    {
        void Incluir(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos);

        void Atualizar(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos);

        void Remover(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos);

        List<ArquivosAdministracaoDeCredito> ObterPor(List<string> seriaisNf);

        List<ArquivosAdministracaoDeCredito> ObterPorNossoNumero(List<string> nossoNumeros);

        List<ArquivosAdministracaoDeCredito>  ObterTodosPor(int remessaId);

        /// <summary>
        /// Accepts any number of filter objects, each exposing an expression predicate.
        /// </summary>
        List<ArquivosAdministracaoDeCredito> ObterPor(IFiltraAdministracaoDeCredito[] filtros);

        List<ArquivosAdministracaoDeCredito> ObterPor(List<int> boletoIds, int movimentoId);
    }
}
