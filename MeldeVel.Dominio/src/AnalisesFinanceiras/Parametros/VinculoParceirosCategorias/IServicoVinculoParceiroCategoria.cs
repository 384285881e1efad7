/*
 * Service contract linking partners to financial categories: list partners without a category or
 * by category code, link a list of partners to one category code, list all categories, and check
 * that the category table exists.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using MeldeVel.Dominio.Parceiros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros.VinculoParceirosCategorias
{
    public interface IServicoVinculoParceiroCategoria
    {
        List<Parceiro> ObterParceiroSemCategoria();
        List<Parceiro> ObterParceiroPorCategoria(string categoriaCodigo);
        /// <summary>
        /// Links every partner in the list to the single category code given.
        /// </summary>
        void VincularParceirosCategoria(List<Parceiro> parceiros, string categoriaCodigo);
        List<CategoriaFinanceira> ObterTodasCategoriasFinanceiras();
        /// <summary>
        /// Returns a bool, so callers can check for the table before calling the other members.
        /// </summary>
        bool ExisteTabelaCategoria();
    }
}
