/*
 * Storage contract for VisaoFluxoUsuario rows: read the rows of one visaoFluxoId, and include,
 * update or remove them as lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoUsuario
    {
        List<VisaoFluxoUsuario> ObterPor(int visaoFluxoId);

        void Incluir(List<VisaoFluxoUsuario> usuarios);

        void Atualizar(List<VisaoFluxoUsuario> usuarios);

        void Remover(List<VisaoFluxoUsuario> usuarios);
    }
}
