using System;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using Obberel.UI;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques
{
    /// <summary>
    /// The cheque-custody administration opened by the menu: the cheques still open in custody, in a grid;
    /// "Atualizar" reads them again.
    /// </summary>
    public class FormAdministracaoCustodiaDeCheque : Obberel.UI.Form
    {
        private readonly IServicoCustodiaCheque _servicoCustodiaCheque;
        private readonly Obberel.UI.DataGrid grdCheques = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewCheques = new DevExpress.XtraGrid.Views.Grid.GridView();

        public FormAdministracaoCustodiaDeCheque(IServicoCustodiaCheque servicoCustodiaCheque)
        {
            _servicoCustodiaCheque = servicoCustodiaCheque;
            Text = "Administração da Custódia de Cheques";
            Size = new System.Drawing.Size(900, 500);
            grdCheques.MainView = viewCheques;
            viewCheques.OptionsBehavior.Editable = false;
            Controls.Add(grdCheques);
            Controls.Add(BarraDeBotoes(Botao("OK", (s, e) => Close()), Botao("Atualizar", (s, e) => PreencherControles())));
            PreencherControles();
        }

        private void PreencherControles()
        {
            try
            {
                grdCheques.DataSource = _servicoCustodiaCheque.ObterEmAbertosPor();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
