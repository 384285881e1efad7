/*
 * Attaches a choose-from-list editor to a grid column or a text editor and runs a lookup on Tab,
 * Enter or the ellipsis button. Both entry points go through MostrarTelaDaListaDeSelecao. It lets
 * antesDeSelecionar adjust or stop the lookup, then queries listaDeSelecao by the default search
 * field. It either takes a single match directly or opens TelaDeListaDeSelecao<T> for the user to
 * choose. AplicarSelecao writes the chosen value into the focused cell when the sender is a grid
 * column, then calls aposSelecionar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Properties;
using Obberel.UI;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.Comum.ListaDeSelecao.Extencoes
{
    public static class ListaDeSelecaoExtencoes
    {
        //Essa função ela é utilizada mais para os Grids, teremos um outro para o Inputs de texto.
        public static GridColumn CriarListaDeSelecaoPara<T>(
            this GridColumn gridColumn, GridView gridView,
            Form form, ITodasListaDeSelecao<T> listaDeSelecao,
            IListaDeSelecaoParametro listaDeSelecaoParam,
            Action<object, ListaDeSelecaoEventArg<T>> antesDeSelecionar = null,
            Action<object, ListaDeSelecaoEventArg<T>> aposSelecionar = null)
        {
            // KeyPreview is turned off so the form does not get key events ahead of the editor,
            // leaving Tab and Enter to the handlers below.
            form.KeyPreview = false;

            var buttonEditColumn = new RepositoryItemButtonEdit();
            // The new RepositoryItemButtonEdit replaces any editor the column had, and its buttons
            // are cleared so only the ellipsis tagged ChooseButton remains.
            gridColumn.ColumnEdit = buttonEditColumn;

            buttonEditColumn.Buttons.Clear();
            buttonEditColumn.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Ellipsis, Image = Resources.ChooseFromLstBtn, Tag = "ChooseButton" });

            buttonEditColumn.QueryProcessKey += (sender, e) =>
            {
                if (e.KeyData != Keys.Tab && e.KeyData != Keys.Enter) return;
                // Typed text drives the search, using EditValue when present and Text otherwise.
                // Typing C001 and pressing Enter searches for C001 and may select it without
                // opening the screen.
                var editValue = ((ButtonEdit)sender).EditValue?.ToString() ?? ((ButtonEdit)sender).Text;
                // The column, not the editor, is passed as sender, which is what makes
                // AplicarSelecao write into the focused cell.
                MostrarTelaDaListaDeSelecao(gridColumn, form, listaDeSelecao, listaDeSelecaoParam, antesDeSelecionar, aposSelecionar, editValue, gridView);
            };

            buttonEditColumn.ButtonPressed += (sender, e) =>
            {
                try
                {
                    if (e.Button.Tag != "ChooseButton") return;
                    // The ellipsis always passes an empty search value, so no query runs first and
                    // the screen opens with an empty preloaded list, unless antesDeSelecionar
                    // stops it.
                    var editValue = string.Empty;
                    MostrarTelaDaListaDeSelecao(gridColumn, form, listaDeSelecao, listaDeSelecaoParam, antesDeSelecionar, aposSelecionar, editValue, gridView);
                }
                catch (Exception ex)
                {
                    form.ShowMessageError(ex);
                }
            };
            return gridColumn;
        }

        //Essa função ela é utilizada mais para os Input de texto.
        public static void CriarListaDeSelecaoPara<T>(
             this EditTextButton editText,
             Form form, ITodasListaDeSelecao<T> listaDeSelecao,
             IListaDeSelecaoParametro listaDeSelecaoParam,
             Action<object, ListaDeSelecaoEventArg<T>> antesDeSelecionar = null,
             Action<object, ListaDeSelecaoEventArg<T>> aposSelecionar = null)
        {
            form.KeyPreview = false;

            editText.Properties.Buttons.Clear();
            var editorButton = new EditorButton { Kind = ButtonPredefines.Ellipsis, Image = Resources.ChooseFromLstBtn, Tag = "ChooseButton" };
            editText.Properties.Buttons.Add(editorButton);

            editText.PreviewKeyDown += (sender, e) =>
            {
                if (e.KeyData != Keys.Tab && e.KeyData != Keys.Enter) return;
                var editValue = ((EditTextButton)sender).EditValue?.ToString() ?? ((EditTextButton)sender).Text;
                // Here the editor is the sender and no grid view is passed, so AplicarSelecao
                // skips the cell write and only calls aposSelecionar.
                MostrarTelaDaListaDeSelecao(editText, form, listaDeSelecao, listaDeSelecaoParam, antesDeSelecionar, aposSelecionar, editValue);
            };

            editText.ButtonPressed += (sender, e) =>
            {
                try
                {
                    if (e.Button.Tag != "ChooseButton") return;
                    var editValue = string.Empty;
                    MostrarTelaDaListaDeSelecao(editText, form, listaDeSelecao, listaDeSelecaoParam, antesDeSelecionar, aposSelecionar, editValue);
                }
                catch (Exception ex)
                {
                    form.ShowMessageError(ex);
                }
            };
        }

        private static void MostrarTelaDaListaDeSelecao<T>(
            object sender,
            Form form, ITodasListaDeSelecao<T> listaDeSelecao,
            IListaDeSelecaoParametro listaDeSelecaoParam,
            Action<object, ListaDeSelecaoEventArg<T>> antesDeSelecionar,
            Action<object, ListaDeSelecaoEventArg<T>> aposSelecionar,
            string listaDeSelecaoValorPesquisa, GridView gridView = null)
        {
            // This is thrown before the try below, so it reaches whichever handler started the
            // lookup. The ButtonPressed handlers catch and show it.
            if (string.IsNullOrEmpty(listaDeSelecaoParam.CampoPadraoPesquisa)) throw new Exception("Campo padrao de pesquisa não informado nos parametros");
            var eventArg = new ListaDeSelecaoEventArg<T>();
            // antesDeSelecionar can fill CondicaoLista and BancoDeDados for the query and the
            // screen, or set PararExecucao to end the lookup.
            antesDeSelecionar?.Invoke(sender, eventArg);
            if (eventArg.PararExecucao) return;

            var repositorioBanco = new List<T>();
            if (!string.IsNullOrEmpty(listaDeSelecaoValorPesquisa))
            {
                repositorioBanco = listaDeSelecao.ObterPor(listaDeSelecaoParam.CampoPadraoPesquisa, listaDeSelecaoValorPesquisa, eventArg.CondicaoLista, eventArg.BancoDeDados);
                // Only an exact single match skips the screen. One result is applied at once,
                // while zero or three results open the screen with those results preloaded.
                if (repositorioBanco.Count == 1)
                {
                    AplicarSelecao(sender, repositorioBanco.FirstOrDefault(), listaDeSelecaoParam, aposSelecionar, gridView);
                    return;
                }
            }

            try
            {
                // A null condition list from antesDeSelecionar is replaced by an empty one, so the
                // screen is always handed a list.
                var condicaoListaDeSelecaoPorSender = eventArg.CondicaoLista ?? new List<CondicaoListaDeSelecao>();
                var selView = form.Resolve<TelaDeListaDeSelecao<T>>(
                new KeyValuePair<string, object>("listaDeSelecao", listaDeSelecao),
                new KeyValuePair<string, object>("listaDeSelecaoParametros", listaDeSelecaoParam),
                new KeyValuePair<string, object>("listaDeSelecaoValorPesquisa", listaDeSelecaoValorPesquisa),
                new KeyValuePair<string, object>("listaDeSelecaoRepositorioBanco", repositorioBanco),
                new KeyValuePair<string, object>("listaDeSelecaoCondicaoLista", condicaoListaDeSelecaoPorSender),
                new KeyValuePair<string, object>("listaDeSelecaoBancoDeDados", eventArg.BancoDeDados));

                // Closing the screen with anything other than OK discards the choice without
                // calling aposSelecionar.
                if (selView.ShowDialog(form) != DialogResult.OK) return;
                AplicarSelecao(sender, selView.ObjetoSelecionado, listaDeSelecaoParam, aposSelecionar, gridView);
            }
            catch (Exception ex)
            {
                form.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Hands the chosen object on, whether it was the single match or picked on the screen:
        /// a grid column gets its CampoPadraoPesquisa value in the focused cell, then
        /// aposSelecionar runs.
        /// </summary>
        private static void AplicarSelecao<T>(
            object sender, T selecionado,
            IListaDeSelecaoParametro listaDeSelecaoParam,
            Action<object, ListaDeSelecaoEventArg<T>> aposSelecionar,
            GridView gridView)
        {
            // The exact runtime type is compared, so only a GridColumn sender takes the
            // cell-writing path, and an EditTextButton sender does not.
            if (sender.GetType() == typeof(GridColumn))
            {
                // Reflection reads the property named by CampoPadraoPesquisa. If the type has no
                // such property or the value is null, the cell is left unchanged.
                var campoPadraoValue = selecionado.GetType().GetProperty(listaDeSelecaoParam.CampoPadraoPesquisa)?.GetValue(selecionado);
                if (campoPadraoValue != null)
                {
                    gridView?.SetFocusedValue(campoPadraoValue);
                }
            }

            aposSelecionar(sender, new ListaDeSelecaoEventArg<T> { ObjetoSelecionado = selecionado });
        }
    }
}
