using System;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using Obberel.UI;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    /// <summary>
    /// The renegotiation parameters opened by the menu, one per company: all of them in a grid; "Novo" and
    /// "Editar" open FormRenegociacaoParametro and "Remover" deletes the focused one; the list is read again after.
    /// </summary>
    public class FormRenegociacaoParametroLista : Obberel.UI.Form
    {
        private readonly IServicoDeRenegociacaoParametro _servicoDeRenegociacaoParametro;
        private readonly Obberel.UI.DataGrid grdParametros = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewParametros = new DevExpress.XtraGrid.Views.Grid.GridView();

        public FormRenegociacaoParametroLista(IServicoDeRenegociacaoParametro servicoDeRenegociacaoParametro)
        {
            _servicoDeRenegociacaoParametro = servicoDeRenegociacaoParametro;
            Text = "Parâmetros de Renegociação";
            Size = new System.Drawing.Size(800, 450);
            grdParametros.MainView = viewParametros;
            viewParametros.OptionsBehavior.Editable = false;
            Controls.Add(grdParametros);
            Controls.Add(BarraDeBotoes(
                Botao("OK", (s, e) => Close()),
                Botao("Novo", (s, e) => Editar(new RenegociacaoParametro())),
                Botao("Editar", (s, e) => Editar(viewParametros.GetFocusedRow() as RenegociacaoParametro)),
                Botao("Remover", (s, e) => Remover(viewParametros.GetFocusedRow() as RenegociacaoParametro))));
            PreencherControles();
        }

        private void PreencherControles()
        {
            grdParametros.DataSource = _servicoDeRenegociacaoParametro.ObterTodos();
        }

        private void Editar(RenegociacaoParametro parametro)
        {
            try
            {
                if (parametro == null) throw new Exception("Não há linha selecionada");
                new FormRenegociacaoParametro(parametro).ShowDialog(this);
                PreencherControles();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void Remover(RenegociacaoParametro parametro)
        {
            try
            {
                if (parametro == null) throw new Exception("Não há linha selecionada");
                if (!ConfirmQuertion("Deseja remover o parâmetro selecionado?")) return;
                _servicoDeRenegociacaoParametro.RemoverPor(parametro.Codigo);
                PreencherControles();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
