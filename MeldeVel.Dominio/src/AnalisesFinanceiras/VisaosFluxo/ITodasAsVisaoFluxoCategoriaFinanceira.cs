/*
 * Repository contract for a view's financial categories, all read by one view id, with batch
 * insert, update and removal that take the entity list, not ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxoCategoriaFinanceira
    {
        List<VisaoFluxoCategoriaFinanceira> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoCategoriaFinanceira> categorias);
        void Atualizar(List<VisaoFluxoCategoriaFinanceira> categorias);
        void Remover(List<VisaoFluxoCategoriaFinanceira> categorias);
    }
}
