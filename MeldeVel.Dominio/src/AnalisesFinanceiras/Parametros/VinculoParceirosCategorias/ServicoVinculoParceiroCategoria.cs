/*
 * Reads financial categories and partners, and keeps the set of partners linked to one category in
 * step with a list chosen by the user. VincularParceirosCategoria reads the partners currently in
 * the category once. It then links the incoming partners that are not yet in the category, and
 * passes the stored partners missing from the incoming list to the update overload that takes no
 * category code. Both private helpers compare partners by Codigo against that single earlier read.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros.VinculoParceirosCategorias
{
    public class ServicoVinculoParceiroCategoria : IServicoVinculoParceiroCategoria
    {
        private readonly ITodasAsCategoriaFinanceira _todasAsCategoriaFinanceira;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        /// <summary>
        /// The "@"-prefixed name, as used by the CategoriaFinanceira mapping.
        /// </summary>
        private readonly string _nomeTabelaCategoria = "@IB_CATEG_FIN";

        public ServicoVinculoParceiroCategoria(
            ITodasAsCategoriaFinanceira todasAsCategoriaFinanceira,
            ITodosOsParceiros todosOsParceiros,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap)
        {
            _todasAsCategoriaFinanceira = todasAsCategoriaFinanceira;
            _todosOsParceiros = todosOsParceiros;
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
        }

        public List<Parceiro> ObterParceiroPorCategoria(string categoriaCodigo)
        {
            return _todosOsParceiros.ObterTodosPorCategoriaFinanceira(categoriaCodigo);
        }

        public List<Parceiro> ObterParceiroSemCategoria()
        {
            return _todosOsParceiros.ObterTodosSemCategoriaFinanceira();
        }

        public List<CategoriaFinanceira> ObterTodasCategoriasFinanceiras()
        {
            return _todasAsCategoriaFinanceira.ObterTodas();
        }

        public bool ExisteTabelaCategoria()
        {
            return _todosOsCamposDeUsuariosDoSap.ExisteTabelaDeUsuario(_nomeTabelaCategoria);
        }

        /// <summary>
        /// The incoming list is treated as the full desired membership. Example: stored {A, B},
        /// incoming {B, C}: C is updated with categoriaCodigo, A goes to the no-category update,
        /// and B is left alone. An empty incoming list sends every stored partner to the removal
        /// update.
        /// </summary>
        public void VincularParceirosCategoria(List<Parceiro> parceiros, string categoriaCodigo)
        {
            var parceirosDoBanco = _todosOsParceiros.ObterTodosPorCategoriaFinanceira(categoriaCodigo);
            AtualizarCategoriaParceiros(parceiros, parceirosDoBanco, categoriaCodigo);
            // Runs after linking but compares against parceirosDoBanco as read before it, so the
            // partners just linked are never picked up for removal.
            RemoverCategoriaParceiros(parceiros, parceirosDoBanco);
        }

        private void RemoverCategoriaParceiros(List<Parceiro> parceiros, List<Parceiro> parceirosBanco)
        {
            // GroupBy only collects distinct codes; duplicates in the incoming list do not matter.
            var paceirosCodigo = parceiros.GroupBy(c => c.Codigo).Select(c => c.Key);
            var parceirosParaSerRemovidos = parceirosBanco.Where(p => !paceirosCodigo.Contains(p.Codigo));

            if (!parceirosParaSerRemovidos.Any())
            {
                return;
            }

            // Uses the overload without a category code, unlike the linking call below.
            _todosOsParceiros.AtualizarCategoriaFinanceira(parceirosParaSerRemovidos.ToList());
        }

        private void AtualizarCategoriaParceiros(List<Parceiro> parceiros, List<Parceiro> parceirosBanco, string categoriaCodigo)
        {
            var paceirosCodigobanco = parceirosBanco.GroupBy(c => c.Codigo).Select(c => c.Key);
            // Only partners absent from the stored category are written, so repeating the same
            // list causes no updates.
            var parceirosParaSerAtualizados = parceiros.Where(p => !paceirosCodigobanco.Contains(p.Codigo));

            if (!parceirosParaSerAtualizados.Any())
            {
                return;
            }

            _todosOsParceiros.AtualizarCategoriaFinanceira(
                parceirosParaSerAtualizados.ToList(),
                categoriaCodigo);
        }
    }
}
