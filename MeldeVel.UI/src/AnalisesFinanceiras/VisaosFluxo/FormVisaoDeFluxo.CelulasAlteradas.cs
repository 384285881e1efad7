/*
 * Each of the eleven handlers ignores its sender and event arguments and makes any edited cell
 * call AtualizaFormParaUpdate, so every grid hooked to one of them has the same effect on the
 * form.
 */
namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
    using Obberel.UI;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using MeldeVel.Dominio.Comum;
    using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;

    public partial class FormVisaoDeFluxo : Form
    {
        /// <summary>
        /// The handlers are kept separate only by their number; their bodies are identical, so a
        /// change in how a cell edit reacts belongs in AtualizaFormParaUpdate, not in these lines.
        /// </summary>
        private void ViewCellValueChanged1(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged2(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged3(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged4(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged5(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged6(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged7(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged8(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged9(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged10(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();

        private void ViewCellValueChanged11(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) => AtualizaFormParaUpdate();
    }
}
