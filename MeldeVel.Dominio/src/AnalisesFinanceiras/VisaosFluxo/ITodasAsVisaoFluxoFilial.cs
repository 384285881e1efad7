/*
 * Repository contract for a view's filiais, read by one view id, with batch insert, update and
 * removal of entity lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxoFilial
    {
        List<VisaoFluxoFilial> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoFilial> filiais);
        void Atualizar(List<VisaoFluxoFilial> filiais);
        void Remover(List<VisaoFluxoFilial> filiais);
    }
}
