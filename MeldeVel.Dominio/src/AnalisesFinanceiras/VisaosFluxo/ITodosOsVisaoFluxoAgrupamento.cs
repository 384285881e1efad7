/*
 * Repository contract for a view's groupings, all read by one view id, with batch insert, update
 * and removal of entity lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoAgrupamento
    {
        List<VisaoFluxoAgrupamento> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoAgrupamento> agrupamentos);
        void Atualizar(List<VisaoFluxoAgrupamento> agrupamentos);
        void Remover(List<VisaoFluxoAgrupamento> agrupamentos);
    }
}
