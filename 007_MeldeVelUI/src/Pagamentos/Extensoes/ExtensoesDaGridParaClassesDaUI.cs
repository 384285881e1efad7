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
    }
}
