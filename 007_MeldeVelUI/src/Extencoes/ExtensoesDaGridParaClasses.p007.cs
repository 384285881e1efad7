using DevExpress.XtraEditors.Controls;
using MeldeVel.Service.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;

namespace MeldeVel.UI.Extencoes
{
    /// <summary>The choose-from-list button of the column builder over classes (the column's own ComChoose).</summary>
    public static class ExtensoesDaGridParaClassesComChoose
    {
        public static IColumnOrColumns<TSource> ComChoose<TSource>(this IColumnOrColumns<TSource> columns, ButtonPressedEventHandler pEventHandler)
        {
            columns.GridColumn = columns.GridColumn.ComChoose(pEventHandler);
            return columns;
        }
    }
}
