/*
 * Gives a local-company picker its "Empresas" title, a code column followed by a name column, and
 * the field its search starts on, which is the company code unless the caller names another.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    /// <summary>
    /// Column and title setup for a local-company picker list; the search field is the one the caller names.
    /// </summary>
    public class ListaDeSelecaoParametroEmpresaLocal : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The name is stored as given, so a caller searching by company name passes
        /// nameof(EmpresaLocal.NomeDaEmpresa).
        /// </summary>
        public ListaDeSelecaoParametroEmpresaLocal(string campoPadraoPesquisa = nameof(EmpresaLocal.Codigo))
        {
            Colunas = new List<CampoColuna>
            {
                new CampoColuna().Para<EmpresaLocal, object>(c => c.Codigo, "Código", TipoDaColuna.Inteiro, 20),
                new CampoColuna().Para<EmpresaLocal, object>(c => c.NomeDaEmpresa, "Nome da Empresa", TipoDaColuna.Texto, 100)
            };
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Empresas";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
