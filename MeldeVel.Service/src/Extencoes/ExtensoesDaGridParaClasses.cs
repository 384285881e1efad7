/*
 * A typed fluent layer over ExtensoesDaGrid. DefinirColunasCom wraps a GridView in an
 * IColumnOrColumns state object. IncluirCampo turns a property lambda into a new bound column and
 * stores it as the current GridColumn. Each later call applies its ExtensoesDaGrid counterpart to
 * that current column and returns the same state. So formatting calls act on the column added most
 * recently, and calls made before the first IncluirCampo work on a null GridColumn.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace MeldeVel.Service.Extencoes
{
    public static class ExtensoesDaGridParaClasses
    {
        public static IColumnOrColumns<TT> DefinirColunasCom<TT>(this GridView gridView)
        {
            // The type argument given here fixes TSource for every chained call. GridColumns is
            // the view's own collection, so columns added through it appear on the view.
            return new ColumnOrColumns<TT> { Classe = default(TT), GridView = gridView, GridColumns = gridView.Columns };
        }

        public static IColumnOrColumns<TSource> IncluirCampo<TSource, TProperty>(this IColumnOrColumns<TSource> columns, Expression<Func<TSource, TProperty>> fieldName, string descricaoDoCampo, bool permitirEdicao = false)
        {
            // Only the property name is used, e.g. x => x.Preco binds a column to the field
            // "Preco" through the untyped IncluirCampo.
            PropertyInfo propertyInfo = GetPropertyInfo(fieldName);
            columns.GridColumn = columns.GridColumns.IncluirCampo(propertyInfo.Name, descricaoDoCampo, permitirEdicao);
            return columns;
        }

        /// <summary>
        /// Checks that the lambda is a plain property access on TSource and returns that property,
        /// throwing ArgumentException otherwise.
        /// </summary>
        internal static PropertyInfo GetPropertyInfo<TSource, TProperty>(this Expression<Func<TSource, TProperty>> propertyLambda)
        {
            Type type = typeof(TSource);

            // A body that is not a member access, such as x => x.Calcular(), fails here.
            if (!(propertyLambda.Body is MemberExpression member))
                throw new ArgumentException(string.Format(
                    "Expression '{0}' refers to a method, not a property.",
                    propertyLambda.ToString()));

            if (!(member.Member is PropertyInfo propInfo))
                throw new ArgumentException(string.Format(
                    "Expression '{0}' refers to a field, not a property.",
                    propertyLambda.ToString()));

            // The property is accepted only when TSource is its ReflectedType or derives from it.
            // A nested path such as x => x.Cliente.Nome reflects the nested type and is rejected.
            if (type != propInfo.ReflectedType &&
                !type.IsSubclassOf(propInfo.ReflectedType))
                throw new ArgumentException(string.Format(
                    "Expresion '{0}' refers to a property that is not from type {1}.",
                    propertyLambda.ToString(),
                    type));

            return propInfo;
        }

        /// <summary>
        /// This and the wrappers after it forward to the GridColumn extension of the same name and
        /// store the returned column back into the state.
        /// </summary>
        public static IColumnOrColumns<TSource> ComoBooleano<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.ComoBooleano();
            return column;
        }

        public static IColumnOrColumns<TSource> ComoNumerico<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.ComoNumerico();
            return column;
        }

        public static IColumnOrColumns<TSource> ComoDecimal<TSource>(this IColumnOrColumns<TSource> column, short quantidadeCasasDecimais = 2)
        {
            column.GridColumn = column.GridColumn.ComoDecimal(quantidadeCasasDecimais);
            return column;
        }

        public static IColumnOrColumns<TSource> ComoData<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.ComoData();
            return column;
        }

        public static IColumnOrColumns<TSource> ComoDataHora<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.ComoDataHora();
            return column;
        }

        public static IColumnOrColumns<TSource> PermitirEdicao<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.PermitirEdicao();
            return column;
        }

        public static IColumnOrColumns<TSource> NaoPermitirEdicao<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.NaoPermitirEdicao();
            return column;
        }

        public static IColumnOrColumns<TSource> ColorirLinhaQuandoSelecionado<TSource>(this IColumnOrColumns<TSource> column)
        {
            column.GridColumn = column.GridColumn.ColorirLinhaQuandoSelecionado();
            return column;
        }

        public static IColumnOrColumns<TSource> ColorirFundoDaCelula<TSource>(this IColumnOrColumns<TSource> column, System.Drawing.Color corDesejada)
        {
            column.GridColumn = column.GridColumn.ColorirFundoDaCelula(corDesejada);
            return column;
        }

        private static IColumnOrColumns<TSource> AtribuirTamanhoMaximo<TSource>(this IColumnOrColumns<TSource> column, int maxLenth = 0)
        {
            column.GridColumn = column.GridColumn.AtribuirTamanhoMaximo(maxLenth);

            return column;
        }

        /// <summary>
        /// Changes the whole view, not the current column.
        /// </summary>
        public static IColumnOrColumns<TSource> MultiSelecaoComCheckBox<TSource>(this IColumnOrColumns<TSource> gridView)
        {
            gridView.GridView = gridView.GridView.MultiSelecaoComCheckoBox();

            return gridView;
        }

        public static IColumnOrColumns<TSource> ComoCombo<TSource, TItem>(this IColumnOrColumns<TSource> columns, List<TItem> validValues, Expression<Func<TItem, object>> colunaParaCodigo, Expression<Func<TItem, string>> paraExibicaoDaDescricao, Delegate OnChangeLookup = null)
        {
            // Both lambdas are compiled once. Each item is wrapped with its code evaluated now,
            // while its description is computed from the item on each read.
            var descricao = paraExibicaoDaDescricao.Compile();
            var codigoDaColuna = colunaParaCodigo.Compile();
            System.Collections.Generic.List<ItemComboBoxComFuncao<TItem>> comboBoxDataSource = validValues.Select(c => new ItemComboBoxComFuncao<TItem>(c, codigoDaColuna(c), descricao)).ToList();
            // "Codigo" and "Descricao" must match property names on ItemComboBoxComFuncao, so the
            // cell stores the code and shows the description.
            columns.GridColumn = columns.GridColumn.ComoCombo("Codigo", "Descricao", comboBoxDataSource);

            return columns;
        }

        public static IColumnOrColumns<TSource> ComSetaLaranja<TSource>(this IColumnOrColumns<TSource> columns, BoLinkedObject linkedObject)
        {
            columns.GridColumn = columns.GridColumn.ComoSetaLaranja(linkedObject);
            return columns;
        }

        public static IColumnOrColumns<TSource> ComSetaLaranja<TSource>(this IColumnOrColumns<TSource> columns, DevExpress.XtraEditors.Controls.ButtonPressedEventHandler pEventHandler, bool editable = false)
        {
            columns.GridColumn = columns.GridColumn.ComSetaLaranja(pEventHandler, editable);
            return columns;
        }

        public static IColumnOrColumns<TSource> QuantidadeNoRodape<TSource>(this IColumnOrColumns<TSource> columns)
        {
            // Adds a count summary to the column's footer cell, which shows only after
            // ExibirRodape.
            columns.GridColumn.Summary.Add(DevExpress.Data.SummaryItemType.Count);
            return columns;
        }

        public static IColumnOrColumns<TSource> SomarNoRodape<TSource>(this IColumnOrColumns<TSource> columns, string formatacao = "{0:N2}")
        {
            // The default format "{0:N2}" shows a sum of 1234.5 as 1,234.50 under comma-grouping
            // cultures.
            var sum = columns.GridColumn.Summary.Add(DevExpress.Data.SummaryItemType.Sum);
            sum.DisplayFormat = formatacao;
            return columns;
        }

        public static IColumnOrColumns<TSource> ExibirRodape<TSource>(this IColumnOrColumns<TSource> columns)
        {
            // Footer visibility is a view setting shared by the summaries of every column.
            columns.GridView.OptionsView.ShowFooter = true;

            return columns;
        }
    }
}
