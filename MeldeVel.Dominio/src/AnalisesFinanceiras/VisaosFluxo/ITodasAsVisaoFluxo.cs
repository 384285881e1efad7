/*
 * Repository contract for cash-flow views: one by id, all by user, insert returning an int, update
 * and remove.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxo
    {
        VisaoFluxo ObterPor(int id);
        List<VisaoFluxo> ObterTodosPor(string usuario);
        int Incluir(VisaoFluxo visaoFluxo);
        void Atualizar(VisaoFluxo visaoFluxo);
        void Remover(VisaoFluxo visaoFluxo);
    }
}
