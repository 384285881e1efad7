/*
 * Collects CPF/CNPJ values into new Parceiro entries for a score lookup and, on OK, hands the
 * non-empty ones to the caller through the public Parceiros list. Entries arrive by Ctrl+V paste
 * into the grid or by typing into the grid's new-item row. Both paths append to the private list
 * that is the grid's data source, and Limpar empties it. The constructor hooks the paste key
 * handler, then sets up the columns, then binds the list. A caller should read Parceiros after the
 * dialog returns DialogResult.OK.
 */
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores;

public class FormConsultaDeParceiroSemCadastro : Obberel.UI.Form
{
    private Obberel.UI.Button cmdOk;
    private Obberel.UI.GroupBox gbMensagens;
    private DevExpress.XtraGrid.Views.Grid.GridView viewParceiro;
    private Obberel.UI.DataGrid grdParceiro;
    private Obberel.UI.Button cmdLimpar;
    private Obberel.UI.Button btnCancelar;
    /// <summary>
    /// Working list behind the grid. Paste, new-row edits and Limpar all change this same instance.
    /// </summary>
    private readonly List<Parceiro> _listaDeRepositorioDeSelecao = new List<Parceiro>();
    /// <summary>
    /// Output for the caller. It is filled only by a successful OK click.
    /// </summary>
    public readonly List<Parceiro> Parceiros = new List<Parceiro>();
    private System.ComponentModel.IContainer components = null;

    public FormConsultaDeParceiroSemCadastro()
    {
        InitializeComponent();
        // The handler is attached to the grid control, not the view, so Ctrl+V is caught before
        // the grid applies its own paste.
        grdParceiro.ProcessGridKey += GrdParceiroOnProcessGridKey;
        FormatGrid();
        FillControls();
    }

    private void FillControls()
    {
        // The grid is bound to the same list that paste and Limpar change. It is re-bound after
        // each change and its data refreshed so the grid shows the new rows.
        grdParceiro.DataSource = _listaDeRepositorioDeSelecao;
        viewParceiro.RefreshData();
        viewParceiro.BestFitColumns();
    }

    private void GrdParceiroOnProcessGridKey(object? sender, KeyEventArgs e)
    {
        // Any key other than Ctrl+V returns without setting Handled, so the grid still processes
        // it.
        if (!e.Control || e.KeyCode != Keys.V)
            return;

        // Only clipboard content readable as a string is used. Other formats give null and nothing
        // is added.
        var clipboardtext = Clipboard.GetDataObject()?.GetData(typeof(string))?.ToString();
        if (!string.IsNullOrEmpty(clipboardtext))
        {
            // Lines are split on Environment.NewLine only, and blank lines are dropped.
            string[] lines = clipboardtext.Split(new string[] { Environment.NewLine },
                            StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                // Worked example: lines "111\t222", "" and "333" give two entries, CpfCnpj "111"
                // and "333". The "222" field is ignored.
                var data = line.Split(new string[] { "\t" },
                        StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    // Only the first tab-separated field is used. A line of only tabs has no
                    // fields, so its error is shown and the loop moves on to the next line.
                    var cpfCnpj = Convert.ToString(data[0].Trim());
                    var parceiro = ObterUmNovoParceiro();

                    parceiro.CpfCnpj = cpfCnpj;

                    this._listaDeRepositorioDeSelecao.Add(parceiro);

                }
                catch (Exception exception)
                {
                    this.ShowMessageError(exception, false);
                }
            }

            // The grid is refreshed once after the whole paste. An error on one line still lets
            // the lines after it be added.
            FillControls();
        }
        // Marking the key handled stops the grid from running its own Ctrl+V, even when the
        // clipboard held no text.
        e.Handled = true;
    }

    private void FormatGrid()
    {
        try
        {
            // EndUpdate sits in finally so the view is not left locked if the column setup throws.
            viewParceiro.BeginUpdate();
            viewParceiro.Columns.Clear();

            // CPF/CNPJ is the only column. It is editable, which feeds the new-row path in
            // ViewNumeroParceiroOnCellValueChanged.
            viewParceiro.Columns.AddVisible(nameof(Parceiro.CpfCnpj), "CPF/CNPJ").ComoNumerico().PermitirEdicao();

            viewParceiro.CellValueChanged += ViewNumeroParceiroOnCellValueChanged;

            viewParceiro.CreateMenuExport();

            viewParceiro.IncluirMenuDeExclusao(null);


            viewParceiro.SelectionChanged += (s,e) =>
                                {
                                    bool algumaColunaSelecionada = viewParceiro.DataSource is not null;
                                    cmdOk.Text = algumaColunaSelecionada ? "Consultar" :
                                                                       "Ok";
                                };

        }
        finally
        {
            viewParceiro.EndUpdate();
            viewParceiro.BestFitColumns();
        }
    }

    private void ViewNumeroParceiroOnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        try
        {
            var parceiro = viewParceiro.GetRow(e.RowHandle) as Parceiro;

            // Only an edit with no bound row at this handle goes on to append a new entry. Edits
            // to existing rows stop here.
            if (parceiro != null)
                return;

            // The value is read from the active editor because the new-item row has no Parceiro
            // yet to hold it.
            var editor = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;

            var objeto = ObterUmNovoParceiro();

            // DataSource is the working list bound in FillControls, so this adds directly to that
            // list.
            var lista = (List<Parceiro>)viewParceiro.DataSource;

            lista.Add(objeto);

            // The property is looked up by the edited column's field name. With the single column
            // this resolves to CpfCnpj.
            var pi = objeto.GetType().GetProperty(e.Column.FieldName);
            if (pi == null)
                return;

            // An empty editor value leaves the property at its default.
            if (!string.IsNullOrEmpty(editor?.EditValue?.ToString()))
                pi.SetPropertyValue<Parceiro>(objeto, editor?.EditValue);

            viewParceiro.RefreshData();

            // The new entry is always last in the list, so this focuses it.
            viewParceiro.FocusedRowHandle = lista.Count - 1;
        }
        catch (Exception exception)
        {
            this.ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// Every pasted or typed entry gets these defaults.
    /// </summary>
    private static Parceiro ObterUmNovoParceiro()
    {
        return new Parceiro
        {
            TipoDeParceiro = TipoDeParceiro.PessoaFisica,
            TipoDeConsolidacao = TipoDeConsolidacao.ConsultaDeScore,
            AutorizacaoDeCobracaEnum = SimNaoEnum.Nao
        };
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            // Parceiros is filled before the OK result is set. If filling throws, the dialog stays
            // open.
            PreencherParceiro();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    private void PreencherParceiro()
    {
        // This is the same working list, holding both pasted and typed entries.
        var consultaParceiros = viewParceiro.DataSource as List<Parceiro>;

        // Rows whose CpfCnpj is empty after RemovaSimbolos are left out. The kept rows keep their
        // value as entered.
        consultaParceiros = consultaParceiros.Where(x => !string.IsNullOrEmpty(x.CpfCnpj.RemovaSimbolos())).ToList();

        // AddRange appends the kept entries. Nothing is written to Parceiros if the filter above
        // throws.
        this.Parceiros.AddRange(consultaParceiros);
    }
    private void cmdLimpar_Click(object sender, EventArgs e)
    {
        try
        {
            // Only the working list is cleared. Parceiros is not touched.
            this._listaDeRepositorioDeSelecao.Clear();
            FillControls();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }
    private void btnCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            // Closing here never fills Parceiros, so it stays empty for the caller.
            this.Close();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The view allows added rows, with the new-item row at the bottom, and allows multi-row
    /// selection and deletion. Clipboard copy is formatted and leaves out column headers. The
    /// dialog has a fixed border and stays on top.
    /// </summary>
    private void InitializeComponent()
    {
        cmdOk = new Obberel.UI.Button();
        gbMensagens = new Obberel.UI.GroupBox();
        grdParceiro = new Obberel.UI.DataGrid();
        viewParceiro = new DevExpress.XtraGrid.Views.Grid.GridView();
        cmdLimpar = new Obberel.UI.Button();
        btnCancelar = new Obberel.UI.Button();
        gbMensagens.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdParceiro).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewParceiro).BeginInit();
        SuspendLayout();
        // 
        // cmdOk
        // 
        cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmdOk.Location = new System.Drawing.Point(15, 373);
        cmdOk.Name = "cmdOk";
        cmdOk.Size = new System.Drawing.Size(75, 23);
        cmdOk.TabIndex = 0;
        cmdOk.Text = "Ok";
        cmdOk.ToolTip = "Clique aqui para continuar o processo de consulta de Score!";
        cmdOk.Click += cmdOk_Click;
        // 
        // gbMensagens
        // 
        gbMensagens.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbMensagens.Controls.Add(grdParceiro);
        gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        gbMensagens.Location = new System.Drawing.Point(12, 12);
        gbMensagens.Name = "gbMensagens";
        gbMensagens.Size = new System.Drawing.Size(635, 344);
        gbMensagens.TabIndex = 2;
        gbMensagens.TabStop = false;
        // 
        // grdParceiro
        // 
        grdParceiro.Dock = DockStyle.Fill;
        grdParceiro.DontSavePosition = false;
        grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
        grdParceiro.Location = new System.Drawing.Point(3, 18);
        grdParceiro.MainView = viewParceiro;
        grdParceiro.Name = "grdParceiro";
        grdParceiro.Size = new System.Drawing.Size(629, 323);
        grdParceiro.TabIndex = 2;
        grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewParceiro });
        // 
        // viewParceiro
        // 
        viewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        viewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        viewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        viewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        viewParceiro.GridControl = grdParceiro;
        viewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewParceiro.Name = "viewParceiro";
        viewParceiro.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
        viewParceiro.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
        viewParceiro.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
        viewParceiro.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.True;
        viewParceiro.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
        viewParceiro.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
        viewParceiro.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
        viewParceiro.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewParceiro.OptionsSelection.EnableAppearanceFocusedRow = false;
        viewParceiro.OptionsSelection.MultiSelect = true;
        viewParceiro.OptionsView.ColumnAutoWidth = false;
        viewParceiro.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        viewParceiro.OptionsView.ShowGroupPanel = false;
        // 
        // cmdLimpar
        // 
        cmdLimpar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmdLimpar.Location = new System.Drawing.Point(93, 373);
        cmdLimpar.Name = "cmdLimpar";
        cmdLimpar.Size = new System.Drawing.Size(75, 23);
        cmdLimpar.TabIndex = 0;
        cmdLimpar.Text = "Limpar";
        cmdLimpar.Click += cmdLimpar_Click;
        // 
        // btnCancelar
        // 
        btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnCancelar.Location = new System.Drawing.Point(572, 373);
        btnCancelar.Name = "btnCancelar";
        btnCancelar.Size = new System.Drawing.Size(75, 23);
        btnCancelar.TabIndex = 3;
        btnCancelar.Text = "Cancelar";
        btnCancelar.Click += btnCancelar_Click;
        // 
        // FormConsultaDeParceiroSemCadastro
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(659, 408);
        Controls.Add(btnCancelar);
        Controls.Add(gbMensagens);
        Controls.Add(cmdLimpar);
        Controls.Add(cmdOk);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        IconOptions.ShowIcon = false;
        MinimizeBox = false;
        Name = "FormConsultaDeParceiroSemCadastro";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Parceiros de Negócios";
        TopMost = true;
        gbMensagens.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdParceiro).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewParceiro).EndInit();
        ResumeLayout(false);
    }
}
