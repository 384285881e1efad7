/*
 * Storage contract for VisaoFluxoProjeto rows: reads return the rows of one visaoFluxoId, and
 * include, update and remove take whole lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoProjeto
    {
        List<VisaoFluxoProjeto> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoProjeto> projetos);
        void Atualizar(List<VisaoFluxoProjeto> projetos);
        void Remover(List<VisaoFluxoProjeto> projetos);
    }
}
