/*
 * Lists every card equipment in a grid with OK, Novo and Editar buttons. Novo and Editar both go
 * through Editar, which resolves EquipamentoDeCartaoForm with the equipment and the mode as named
 * arguments. It shows that form modally and then reads the whole list again from the service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using Obberel.UI;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.ConciliacaoDeCartao.Equipamentos
{
    /// <summary>
    /// The card equipment list opened by the menu: every equipment in a grid; "Novo" and "Editar" open
    /// EquipamentoDeCartaoForm in add or update mode and the list is read again after it closes with OK.
    /// </summary>
    public class EquipamentoDeCartaoFormList : Obberel.UI.Form
    {
        private readonly IServicoDeEquipamentoDeCartao _servicoDeEquipamentoDeCartao;
        private readonly Obberel.UI.DataGrid grdEquipamentos = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewEquipamentos = new DevExpress.XtraGrid.Views.Grid.GridView();

        public EquipamentoDeCartaoFormList(IServicoDeEquipamentoDeCartao servicoDeEquipamentoDeCartao)
        {
            _servicoDeEquipamentoDeCartao = servicoDeEquipamentoDeCartao;
            Text = "Equipamentos de Cartão de Crédito";
            Size = new System.Drawing.Size(800, 450);
            grdEquipamentos.MainView = viewEquipamentos;
            // The grid cannot be edited in place, so changes happen only through the edit form.
            viewEquipamentos.OptionsBehavior.Editable = false;
            Controls.Add(grdEquipamentos);
            Controls.Add(BarraDeBotoes(
                Botao("OK", (s, e) => Close()),
                Botao("Novo", (s, e) => Editar(new EquipamentoDeCartao(), BoFormMode.fm_ADD_MODE)),
                Botao("Editar", (s, e) => Editar(viewEquipamentos.GetFocusedRow() as EquipamentoDeCartao, BoFormMode.fm_UPDATE_MODE))));
            PreencherControles();
        }

        private void PreencherControles()
        {
            grdEquipamentos.DataSource = _servicoDeEquipamentoDeCartao.ObterTodos();
        }

        private void Editar(EquipamentoDeCartao equipamento, BoFormMode modo)
        {
            try
            {
                // The equipment is null when no row is focused or the focused row is not an
                // equipment, so Editar on an empty grid shows this message. Novo always passes a
                // new instance.
                if (equipamento == null) throw new Exception("Não há linha selecionada");
                // The equipment and the mode reach the form only through these two named
                // arguments, equipamentoDeCartao and formMode.
                var form = this.Resolve<EquipamentoDeCartaoForm>(
                    new KeyValuePair<string, object>("equipamentoDeCartao", equipamento),
                    new KeyValuePair<string, object>("formMode", modo));
                form.ShowDialog(this);
                // The list is reloaded after every close, whatever the dialog result, so a
                // cancelled edit also refreshes it.
                PreencherControles();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
