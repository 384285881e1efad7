/*
 * Repository contract for convenios: list all, fetch by id, insert returning an int, update, and
 * remove by id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public interface ITodosOsConvenioAdminCredito
    {
        List<ConvenioAdminCredito> ObterTodos();

        ConvenioAdminCredito ObterPor(int convenioId);

        int Incluir(ConvenioAdminCredito convenioAdminCredito);

        void Atualizar(ConvenioAdminCredito convenioAdminCredito);

        void RemoverPor(int convenioId);
    }
}
