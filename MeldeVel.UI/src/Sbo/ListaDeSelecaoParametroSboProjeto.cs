/*
 * Configures the selection list for SboProjeto: the screen title Projetos, three Texto columns
 * built with Para from PrjCode, PrjName and Active, and a default search field.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroSboProjeto : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default search field is PrjCode, taken with nameof so it stays tied to that
        /// property; callers may pass another property name.
        /// </summary>
        public ListaDeSelecaoParametroSboProjeto(string campoPadraoPesquisa = nameof(SboProjeto.PrjCode))
        {
            var camposColunas = new List<CampoColuna>();

            camposColunas.Add(new CampoColuna().Para<SboProjeto, object>(c => c.PrjCode, "Código", TipoDaColuna.Texto, 30));
            camposColunas.Add(new CampoColuna().Para<SboProjeto, object>(c => c.PrjName, "Nome", TipoDaColuna.Texto, 100));
            camposColunas.Add(new CampoColuna().Para<SboProjeto, object>(c => c.Active, "Ativo", TipoDaColuna.Texto, 10));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Projetos";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
