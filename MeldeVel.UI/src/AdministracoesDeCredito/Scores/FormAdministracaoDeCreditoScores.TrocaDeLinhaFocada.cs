/*
 * When the focused row of the score administrations grid changes, the dependent administration
 * grids are refilled from that view, and any exception is shown as an error message.
 */
using DevExpress.XtraGrid.Views.Base;
using System;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores
{
    public partial class FormAdministracaoDeCreditoScores : Obberel.UI.Form
    {
        private void ViewAdministracoesScoreOnFocusedRowChanged(object s, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Reads the view field rather than the sender argument.
                PreencherGridsDeAdministracao(viewAdministracoesScore);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex, false);
            }
        }
    }
}
