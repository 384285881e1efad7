using System;
using System.Windows.Forms;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using Obberel.UI;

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
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(Botao("OK", (s, e) => Close()));
            botoes.Controls.Add(Botao("Novo", (s, e) => Editar(_servicoDeConvenioAdminCredito.NovoConvenio())));
            botoes.Controls.Add(Botao("Editar", (s, e) => Editar(viewConvenios.GetFocusedRow() as ConvenioAdminCredito)));
            Controls.Add(grdConvenios);
            Controls.Add(botoes);
            PreencherControles();
        }

        private static Obberel.UI.Button Botao(string texto, EventHandler click)
        {
            var botao = new Obberel.UI.Button { Text = texto, Width = 75 };
            botao.Click += click;
            return botao;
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
