using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Service.Extencoes;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    /// <summary>
    /// Picks the SAP document types a flow view considers: those it supports (ITodosOsVisaoFluxoTipoDeDocumento.ObterTodos), several at once;
    /// ObjetoDeDocumentos holds the rows checked when OK is pressed.
    /// </summary>
    public class FormVisaoDeFluxoSelecaoTipoDocumento : Obberel.UI.Form
    {
        private readonly Obberel.UI.DataGrid grdTipos = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewTipos = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly Obberel.UI.Button cmdOk = new Obberel.UI.Button { Text = "OK" };
        private readonly Obberel.UI.Button cmdCancelar = new Obberel.UI.Button { Text = "Cancelar" };

        public FormVisaoDeFluxoSelecaoTipoDocumento()
        {
            Text = "Tipos de Documento";
            Size = new System.Drawing.Size(420, 420);
            grdTipos.MainView = viewTipos;
            viewTipos.GridControl = grdTipos;
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            botoes.Controls.Add(cmdCancelar);
            botoes.Controls.Add(cmdOk);
            Controls.Add(grdTipos);
            Controls.Add(botoes);
            cmdOk.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            cmdCancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };

            viewTipos.DefinirColunasCom<ObjetoDeDocumento>()
                .IncluirCampo(o => o.Codigo, "Código")
                .IncluirCampo(o => o.Descricao, "Descrição");
            viewTipos.MultiSelecaoComCheckoBox();

            grdTipos.DataSource = this.Resolve<ITodosOsVisaoFluxoTipoDeDocumento>().ObterTodos();
            viewTipos.BestFitColumns();
        }

        /// <summary>The document types checked in the grid.</summary>
        public List<ObjetoDeDocumento> ObjetoDeDocumentos =>
            viewTipos.GetSelectedRows().Select(h => viewTipos.GetRow(h)).OfType<ObjetoDeDocumento>().ToList();
    }
}
