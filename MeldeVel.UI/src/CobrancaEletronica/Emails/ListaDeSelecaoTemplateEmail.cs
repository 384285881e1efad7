/*
 * Describes how e-mail templates appear in a selection list: a fixed screen title, a code column
 * and a description column, and the field a search uses unless the caller names another.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.CobrancaEletronica.Emails
{
    public class ListaDeSelecaoTemplateEmail : IListaDeSelecaoParametro
    {
        #region Construtor

        /// <summary>
        /// The default "Codigo" is the same text as the property read by the first column.
        /// </summary>
        public ListaDeSelecaoTemplateEmail(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();

            colunas.Add(new CampoColuna().Para<TemplateEmail, object>(c => c.Codigo,
                "Código", TipoDaColuna.Inteiro, 10));

            colunas.Add(new CampoColuna().Para<TemplateEmail, object>(c => c.Descricao,
                    "Descrição", TipoDaColuna.TextoLongo, 100));

            // Getter-only properties are assigned once here, though the list itself can still be
            // changed.
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }
        #endregion
        public string NomeDaTela
        {
            get { return "Seleção Template"; }
        }

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
