/*
 * Repository contract for financial categories: one by string code, or all of them.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Categorias
{
    public interface ITodasAsCategoriaFinanceira
    {
        CategoriaFinanceira ObterPor(string codigo);
        List<CategoriaFinanceira> ObterTodas();
    }
}
