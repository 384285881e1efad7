using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Service.Extencoes;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// The steps of the column builder over classes that the add-on's screens use besides those it shares with the
    /// service: each applies the grid-column extension of the same name to the current column.
    /// </summary>
    public static class ExtensoesDaGridParaClassesDaUI
    {
        public static IColumnOrColumns<TSource> PermitirCopiar<TSource>(this IColumnOrColumns<TSource> columns)
        {
            columns.GridColumn = columns.GridColumn.PermitirCopiar();
            return columns;
        }

        public static IColumnOrColumns<TSource> ComoInteiro<TSource>(this IColumnOrColumns<TSource> columns)
        {
            columns.GridColumn = columns.GridColumn.ComoInteiro();
            return columns;
        }

        public static IColumnOrColumns<TSource> ComChoose<TSource>(this IColumnOrColumns<TSource> columns, ButtonPressedEventHandler pEventHandler)
        {
            columns.GridColumn = columns.GridColumn.ComChoose(pEventHandler);
            return columns;
        }

        // The steps below add the field's column and give it its kind in one call.
        public static IColumnOrColumns<TSource> ComoCombo<TSource, TProperty, TItem>(this IColumnOrColumns<TSource> columns,
            Expression<Func<TSource, TProperty>> campo, string descricaoDoCampo, List<TItem> validValues,
            Expression<Func<TItem, object>> colunaParaCodigo, Expression<Func<TItem, string>> paraExibicaoDaDescricao)
            => columns.IncluirCampo(campo, descricaoDoCampo).ComoCombo(validValues, colunaParaCodigo, paraExibicaoDaDescricao);

        public static IColumnOrColumns<TSource> ComoData<TSource, TProperty>(this IColumnOrColumns<TSource> columns,
            Expression<Func<TSource, TProperty>> campo, string descricaoDoCampo)
            => columns.IncluirCampo(campo, descricaoDoCampo).ComoData();

        public static IColumnOrColumns<TSource> ComoBooleano<TSource, TProperty>(this IColumnOrColumns<TSource> columns,
            Expression<Func<TSource, TProperty>> campo, string descricaoDoCampo)
            => columns.IncluirCampo(campo, descricaoDoCampo).ComoBooleano();

        public static IColumnOrColumns<TSource> ComoNumerico<TSource, TProperty>(this IColumnOrColumns<TSource> columns,
            Expression<Func<TSource, TProperty>> campo, string descricaoDoCampo)
            => columns.IncluirCampo(campo, descricaoDoCampo).ComoNumerico();

        /// <summary>The format the callers pass ({0:N2}) is the one ComoDecimal gives the column for that many places.</summary>
        public static IColumnOrColumns<TSource> ComoDecimal<TSource, TProperty>(this IColumnOrColumns<TSource> columns,
            Expression<Func<TSource, TProperty>> campo, string descricaoDoCampo, short quantidadeCasasDecimais, string formatacao)
            => columns.IncluirCampo(campo, descricaoDoCampo).ComoDecimal(quantidadeCasasDecimais);
    }
}
