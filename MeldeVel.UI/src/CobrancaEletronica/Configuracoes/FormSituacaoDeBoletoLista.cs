/*
 * Shows the boleto situation records in a multi-select grid and lets the user add, edit, duplicate
 * or remove them through the modal FormSituacaoDeBoleto editor. Each button handler checks a
 * permission key, runs its action method and shows any exception through ShowMessageError. After a
 * confirmed change, the form reloads the whole list from the repository and rebinds the grid
 * instead of updating single rows. The constructor checks a query permission before the controls
 * are built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes;

public class FormSituacaoDeBoletoLista : Obberel.UI.Form
{
    private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
    private readonly IPermissao _permissao;

    private Obberel.UI.DataGrid grdSituation;
    private GridView ViewSituation;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.Button cmdAdd;
    private Obberel.UI.Button cmdUpdate;
    private Obberel.UI.Button cmdRemove;
    private Obberel.UI.Button cmdDuplicate;
    private IContainer? components = null;

    public FormSituacaoDeBoletoLista(ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao)
    {
        _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;

        // The permission service comes from the form's resolver, not the constructor; the add,
        // edit, duplicate and remove paths all check their keys through it.
        _permissao = this.Resolve<IPermissao>();

        _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoSituacaoBoleto, TipoDePermissaoEnum.Consulta);

        // InitializeComponent must run first, because the formatting and loading calls below use
        // grdSituation and ViewSituation, which it creates.
        InitializeComponent();
        grdSituation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        FormataGridSituacao();
        PreencherGridSituacao();

    }

    private void PreencherGridSituacao()
    {
        // Fetches the full set on each call, so the grid is rebound to a fresh list and any
        // instance the editor changed is replaced by what the repository returns.
        var todasAsBoletoDeCobrancaSituacaos = _todasAsBoletoDeCobrancaSituacao.ObterTodos();
        grdSituation.DataSource = todasAsBoletoDeCobrancaSituacaos;
        // ColumnAutoWidth is off in InitializeComponent, so these content-based widths are kept.
        ViewSituation.BestFitColumns();
    }

    private void FormataGridSituacao()
    {
        // Id is shown as a numeric column titled "Código" and Descricao as "Descrição".
        ViewSituation.DefinirColunasCom<BoletoDeCobrancaSituacao>()
            .IncluirCampo(c => c.Id, "Código")
            .ComoNumerico()
            .IncluirCampo(c => c.Descricao, "Descrição");
    }

    private void AdicinarSituacao()
    {
        // The add permission is checked here rather than in cmdAdd_Click.
        _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoSituacaoBoletoNovo, TipoDePermissaoEnum.Consulta);

        var situacaoDeBoletoDeCobranca = new BoletoDeCobrancaSituacao();
        var formSituacaoDeBoletoEditor = new FormSituacaoDeBoleto(situacaoDeBoletoDeCobranca, BoFormMode.fmAdd);
        // Only an OK result reloads the grid; unlike edit and duplicate, this path shows no
        // success message.
        if (formSituacaoDeBoletoEditor.ShowDialog(this) == DialogResult.OK)
        {
            PreencherGridSituacao();
        }
    }
    private void EditarSituacao()
    {
        // Only the first selected row handle is used; if that row holds no
        // BoletoDeCobrancaSituacao, the method returns without opening the editor.
        if (ViewSituation.GetRow(ViewSituation.GetSelectedRows()[0]) is not BoletoDeCobrancaSituacao
            situacaoDeBoletoDeCobranca) return;
        // The editor receives the instance that is bound to the grid row.
        var formSituacaoDeBoletoEditor = new FormSituacaoDeBoleto(situacaoDeBoletoDeCobranca, BoFormMode.fmEdit);
        if (formSituacaoDeBoletoEditor.ShowDialog(this) != DialogResult.OK) return;
        PreencherGridSituacao();
        ShowSucessfullMessage("Operação realizada com sucesso.");
    }
    private void DuplicarSituacao()
    {
        if (ViewSituation.GetRow(ViewSituation.GetSelectedRows()[0]) is not BoletoDeCobrancaSituacao
            situacaoDeBoletoDeCobranca) return;
        var idOriginal = situacaoDeBoletoDeCobranca.Id;
        // Resetting Id on the bound instance lets the editor in add mode treat it as a new record;
        // for a numeric Id, duplicating record 5 opens the editor with Id 0.
        situacaoDeBoletoDeCobranca.Id = default;
        var formSituacaoDeBoletoEditor = new FormSituacaoDeBoleto(situacaoDeBoletoDeCobranca, BoFormMode.fmAdd);
        if (formSituacaoDeBoletoEditor.ShowDialog(this) != DialogResult.OK)
        {
            // On cancel, the original Id is restored and the grid is reloaded from the repository,
            // so it shows stored data instead of the changed instance.
            situacaoDeBoletoDeCobranca.Id = idOriginal;
            PreencherGridSituacao();
            return;
        }
        PreencherGridSituacao();
        ShowSucessfullMessage("Operação realizada com sucesso.");
    }
    private void RemoverSituacao()
    {
        try
        {
            // MultiSelect is enabled on the view, so this array can hold several row handles.
            var linhas = ViewSituation.GetSelectedRows();
            if (linhas == null)
                return;

            var result = MessageBox("Deseja excluir permanentimente os itens selecionado?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }

            var lista = new List<BoletoDeCobrancaSituacao>();
            foreach (var linha in linhas)
            {
                // Handles whose row is not a situation object are skipped, so only records reach
                // Remover.
                if (ViewSituation.GetRow(linha) is not BoletoDeCobrancaSituacao situacaoDeBoleto)
                {
                    continue;
                }

                lista.Add(situacaoDeBoleto);
            }
            // All collected records go to the repository in one call after the single
            // confirmation.
            _todasAsBoletoDeCobrancaSituacao.Remover(lista);
            PreencherGridSituacao();
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception e)
        {
            ShowMessageError(e);
        }
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception err)
        {
            ShowMessageError(err);
        }
    }

    private void cmdAdd_Click(object sender, EventArgs e)
    {
        try
        {
            AdicinarSituacao();
        }
        catch (Exception err)
        {
            ShowMessageError(err);
        }
    }

    private void cmdUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            // The update permission is checked before EditarSituacao; an exception from either
            // call is shown as an error.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoSituacaoBoletoAtualizar, TipoDePermissaoEnum.Consulta);

            EditarSituacao();
        }
        catch (Exception err)
        {
            ShowMessageError(err);
        }
    }

    private void cmdRemove_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoSituacaoBoletoRemover, TipoDePermissaoEnum.Consulta);

            RemoverSituacao();
        }
        catch (Exception err)
        {
            ShowMessageError(err);
        }
    }

    private void cmdDuplicate_Click(object sender, EventArgs e)
    {
        try
        {
            // Duplicating uses the same permission key as adding a new situation.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoSituacaoBoletoNovo, TipoDePermissaoEnum.Consulta);

            DuplicarSituacao();
        }
        catch (Exception err)
        {
            ShowMessageError(err);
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
    /// BeginInit and EndInit bracket the grid and view setup, and the focused, selected and
    /// unfocused selection row states all share one highlight colour.
    /// </summary>
    private void InitializeComponent()
    {
        grdSituation = new Obberel.UI.DataGrid();
        ViewSituation = new GridView();
        cmdOK = new Obberel.UI.Button();
        cmdAdd = new Obberel.UI.Button();
        cmdUpdate = new Obberel.UI.Button();
        cmdRemove = new Obberel.UI.Button();
        cmdDuplicate = new Obberel.UI.Button();
        ((ISupportInitialize)grdSituation).BeginInit();
        ((ISupportInitialize)ViewSituation).BeginInit();
        SuspendLayout();
        // 
        // grdSituation
        // 
        grdSituation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grdSituation.DontSavePosition = false;
        grdSituation.Font = new Font("Tahoma", 7.25f);
        grdSituation.Location = new Point(10, 10);
        grdSituation.MainView = ViewSituation;
        grdSituation.Name = "grdSituation";
        grdSituation.Size = new Size(572, 358);
        grdSituation.TabIndex = 0;
        grdSituation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewSituation });
        // 
        // ViewSituation
        // 
        ViewSituation.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
        ViewSituation.Appearance.FocusedCell.ForeColor = Color.Black;
        ViewSituation.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
        ViewSituation.Appearance.FocusedRow.ForeColor = Color.Black;
        ViewSituation.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
        ViewSituation.Appearance.HideSelectionRow.ForeColor = Color.Black;
        ViewSituation.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
        ViewSituation.Appearance.SelectedRow.ForeColor = Color.Black;
        ViewSituation.GridControl = grdSituation;
        ViewSituation.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewSituation.Name = "ViewSituation";
        ViewSituation.OptionsSelection.MultiSelect = true;
        ViewSituation.OptionsView.ColumnAutoWidth = false;
        // 
        // cmdOK
        // 
        cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmdOK.Location = new Point(10, 377);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new Size(75, 23);
        cmdOK.TabIndex = 44;
        cmdOK.Text = "OK";
        cmdOK.Click += new EventHandler(cmdOK_Click);
        // 
        // cmdAdd
        // 
        cmdAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cmdAdd.Location = new Point(267, 377);
        cmdAdd.Name = "cmdAdd";
        cmdAdd.Size = new Size(75, 23);
        cmdAdd.TabIndex = 43;
        cmdAdd.Text = "Novo";
        cmdAdd.Click += new EventHandler(cmdAdd_Click);
        // 
        // cmdUpdate
        // 
        cmdUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cmdUpdate.Location = new Point(347, 377);
        cmdUpdate.Name = "cmdUpdate";
        cmdUpdate.Size = new Size(75, 23);
        cmdUpdate.TabIndex = 42;
        cmdUpdate.Text = "Editar";
        cmdUpdate.Click += new EventHandler(cmdUpdate_Click);
        // 
        // cmdRemove
        // 
        cmdRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cmdRemove.Location = new Point(427, 377);
        cmdRemove.Name = "cmdRemove";
        cmdRemove.Size = new Size(75, 23);
        cmdRemove.TabIndex = 41;
        cmdRemove.Text = "Remover";
        cmdRemove.Click += new EventHandler(cmdRemove_Click);
        // 
        // cmdDuplicate
        // 
        cmdDuplicate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cmdDuplicate.Location = new Point(507, 377);
        cmdDuplicate.Name = "cmdDuplicate";
        cmdDuplicate.Size = new Size(75, 23);
        cmdDuplicate.TabIndex = 40;
        cmdDuplicate.Text = "Duplicar";
        cmdDuplicate.Click += new EventHandler(cmdDuplicate_Click);
        // 
        // FormSituacaoDeBoletoLista
        // 
        Appearance.Font = new Font("Tahoma", 7.85f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(594, 412);
        Controls.Add(cmdOK);
        Controls.Add(cmdAdd);
        Controls.Add(cmdUpdate);
        Controls.Add(cmdRemove);
        Controls.Add(cmdDuplicate);
        Controls.Add(grdSituation);
        Name = "FormBoeSituationList";
        Text = "Situação do Boleto Bancário";
        ((ISupportInitialize)grdSituation).EndInit();
        ((ISupportInitialize)ViewSituation).EndInit();
        ResumeLayout(false);
    }
}
