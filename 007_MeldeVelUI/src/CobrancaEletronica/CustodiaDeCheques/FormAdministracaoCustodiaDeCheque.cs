using System;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using Obberel.UI;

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
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += (s, e) => Close();
            var cmdAtualizar = new Obberel.UI.Button { Text = "Atualizar", Width = 75 };
            cmdAtualizar.Click += (s, e) => PreencherControles();
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdAtualizar);
            Controls.Add(grdCheques);
            Controls.Add(botoes);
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
