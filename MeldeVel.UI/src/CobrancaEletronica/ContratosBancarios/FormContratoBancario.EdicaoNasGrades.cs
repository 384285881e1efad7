/*
 * Three grid cell-value-changed handlers each call AtualizaFormularioParaModoUpdate, so editing a
 * cell in any grid wired to them switches the form into update mode.
 */
using DevExpress.XtraGrid.Views.Base;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios {

    public partial class FormContratoBancario : Obberel.UI.Form {

        private void afp(object s, CellValueChangedEventArgs e) => AtualizaFormularioParaModoUpdate();
        private void afq(object s, CellValueChangedEventArgs e) => AtualizaFormularioParaModoUpdate();
        private void afr(object s, CellValueChangedEventArgs e) => AtualizaFormularioParaModoUpdate();
    }
}
