/*
 * Repository contract for a view's flow items, read by one view id, with batch insert, update and
 * removal that take entity lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoItemFluxo
    {
        List<VisaoFluxoItemFluxo> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoItemFluxo> itemsFluxo);
        void Atualizar(List<VisaoFluxoItemFluxo> itemsFluxo);
        void Remover(List<VisaoFluxoItemFluxo> itemsFluxo);
    }
}
