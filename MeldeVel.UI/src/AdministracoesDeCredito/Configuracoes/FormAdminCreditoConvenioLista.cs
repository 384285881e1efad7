using System;
using System.Windows.Forms;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using Obberel.UI;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.AdministracoesDeCredito.Configuracoes
{
    /// <summary>
    /// The credit-administration agreements opened by the menu: every agreement in a grid; "Novo" and "Editar"
    /// open FormAdminCreditoConvenio and the list is read again when it closes.
    /// </summary>
    public class FormAdminCreditoConvenioLista : Obberel.UI.Form
    {
        private readonly IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private readonly Obberel.UI.DataGrid grdConvenios = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewConvenios = new DevExpress.XtraGrid.Views.Grid.GridView();

        public FormAdminCreditoConvenioLista(IServicoDeConvenioAdminCredito servicoDeConvenioAdminCredito)
        {
            _servicoDeConvenioAdminCredito = servicoDeConvenioAdminCredito;
            Text = "Convênios de Administração de Crédito";
            Size = new System.Drawing.Size(800, 450);
            grdConvenios.MainView = viewConvenios;
            viewConvenios.OptionsBehavior.Editable = false;
            Controls.Add(grdConvenios);
            Controls.Add(BarraDeBotoes(
                Botao("OK", (s, e) => Close()),
                Botao("Novo", (s, e) => Editar(_servicoDeConvenioAdminCredito.NovoConvenio())),
                Botao("Editar", (s, e) => Editar(viewConvenios.GetFocusedRow() as ConvenioAdminCredito))));
            PreencherControles();
        }

        private void PreencherControles()
        {
            grdConvenios.DataSource = _servicoDeConvenioAdminCredito.ObterTodos();
        }

        private void Editar(ConvenioAdminCredito convenio)
        {
            try
            {
                if (convenio == null) throw new Exception("Não há linha selecionada");
                new FormAdminCreditoConvenio(convenio).ShowDialog(this);
                PreencherControles();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
