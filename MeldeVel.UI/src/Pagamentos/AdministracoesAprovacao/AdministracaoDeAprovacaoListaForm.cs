/*
 * Shows approval models in a DevExpress grid and lets the user create, edit, duplicate or delete
 * them. The constructor checks consult permission, builds the controls, declares the grid columns
 * and loads the list from the injected service. Each action button then checks its own security
 * item and works from the focused row's Codigo. Edit and duplicate fetch a fresh copy through
 * ObterPor before opening AdministracaoDeAprovacaoEditarForm, while remove deletes by Codigo after
 * a confirmation. Every successful action refreshes the grid through the same loader.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao
{
    /// <summary>
    /// Lists approval models newest first; add, edit, remove and duplicate each check their own
    /// permission before acting, and every handler reports failures on the status bar instead of
    /// throwing.
    /// </summary>
    public class AdministracaoDeAprovacaoListaForm : Obberel.UI.Form
    {
        #region Inicialização

        /// <summary>
        /// Injected by the caller of the constructor and used for every read and delete on this
        /// screen.
        /// </summary>
        private readonly IServicoAdministracaoAprovacao _servicoAdministracaoAprovacao;
        /// <summary>
        /// Resolved by the form itself rather than injected, and reused by every action handler for
        /// its own permission check.
        /// </summary>
        private readonly IPermissao _permissao;

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdUpdate;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.Button cmdDuplicate;
        private Obberel.UI.DataGrid grdAdmAprovacao;
        /// <summary>
        /// The grid's main view; the focused row read by OberAdmAprovaocaoSelecionada comes from
        /// here.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewAdmAprovacao;
        private Obberel.UI.Button buttonCancelar;
        private IContainer components = null;

        public AdministracaoDeAprovacaoListaForm(IServicoAdministracaoAprovacao servicoAdministracaoAprovacao)
        {
            // The permission check runs before InitializeComponent, so a user who cannot consult
            // the screen is stopped before any control or data is loaded.
            _permissao = this.Resolve<IPermissao>();
            // This call sits outside any try block, so an exception it raises reaches whoever is
            // constructing the form. Its return value is not read.
            _permissao.TemPermisssao(Seguranca.AdmAprovacao, TipoDePermissaoEnum.Consultar);

            _servicoAdministracaoAprovacao = servicoAdministracaoAprovacao;
            InitializeComponent();
            // This must follow InitializeComponent, because it uses grdAdmAprovacao and
            // viewAdmAprovacao, which are null until the designer code creates them.
            InicializarFormulario();
        }

        private void InicializarFormulario()
        {
            FormatarGridAdmAprovacao();
            // Column setup runs once, but this loader runs again after every confirmed add, edit,
            // duplicate and remove.
            PreencherGridAdmProvacao();
        }

        private void PreencherGridAdmProvacao()
        {
            // Sorted by DataVigencia descending so the most recent effective model is on top; the
            // argument false is passed to ObterTodos as it stands.
            grdAdmAprovacao.DataSource = _servicoAdministracaoAprovacao
                    .ObterTodos(false)
                    .OrderByDescending(c => c.DataVigencia);
        }

        private void FormatarGridAdmAprovacao()
        {
            // Declares five fields of AdministracaoAprovacao with Portuguese captions. Descricao
            // is the only one not followed by a format call.
            viewAdmAprovacao.DefinirColunasCom<AdministracaoAprovacao>()
                            .IncluirCampo(c => c.Codigo, "Código")
                            .ComoNumerico()

                            .IncluirCampo(c => c.Descricao, "Descrição")

                            .IncluirCampo(c => c.QuantidadeAssinaturaPrevisao, "Qtd. Assinaturas Previsões")
                            .ComoNumerico()

                            .IncluirCampo(c => c.QuantidadeAssinaturaOrdem, "Qtd. Assinaturas Ordens")
                            .ComoNumerico()

                            .IncluirCampo(c => c.DataVigencia, "Data de Vigência")
                            .ComoData();
        }

        #endregion

        #region Eventos

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // OK and Cancel differ only in the DialogResult the caller receives. Any saving is
                // done by the editor dialogs or the remove handler, never on closing.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Every action checks its own security item with the Consultar level, so each
                // button is gated separately from the screen itself.
                _permissao.TemPermisssao(Seguranca.AdmAprovacaoAdd, TipoDePermissaoEnum.Consultar);
                var admAprovacao = new AdministracaoAprovacao();
                var telaAdmitracaoAprovacao = new AdministracaoDeAprovacaoEditarForm(admAprovacao);
                // Passing this as owner keeps the editor modal over the list. The grid is reloaded
                // only when the editor returns OK.
                if (telaAdmitracaoAprovacao.ShowDialog(this) == DialogResult.OK)
                    PreencherGridAdmProvacao();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdmAprovacaoUpdate, TipoDePermissaoEnum.Consultar);

                // The focused grid row is only used for its Codigo; the model is reloaded from the
                // service so the editor works on current data rather than the grid's copy.
                var admAprovacao = OberAdmAprovaocaoSelecionada() ?? throw new Exception("Nem uma linha selecionada!");
                // If the model was deleted elsewhere since the grid was loaded, whatever ObterPor
                // returns for that Codigo is what reaches the editor.
                admAprovacao = _servicoAdministracaoAprovacao.ObterPor(admAprovacao.Codigo);

                var admittracaoAprovacao = new AdministracaoDeAprovacaoEditarForm(admAprovacao);
                if (admittracaoAprovacao.ShowDialog(this) == DialogResult.OK)
                    PreencherGridAdmProvacao();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Returns null when no row is focused or the focused row is not an AdministracaoAprovacao,
        /// which the callers turn into a "no row selected" error.
        /// </summary>
        private AdministracaoAprovacao OberAdmAprovaocaoSelecionada() => viewAdmAprovacao.GetFocusedRow() as AdministracaoAprovacao;

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdmAprovacaoRemove, TipoDePermissaoEnum.Consultar);

                // The same focused-row guard as edit and duplicate. An empty grid or no focused
                // row ends up as a status bar message instead of a dialog.
                var admAprovacao = OberAdmAprovaocaoSelecionada() ?? throw new Exception("Nem uma linha selecionada!");
                // Nothing is removed unless the user answers Yes; any other answer leaves the grid
                // untouched.
                if (MessageBox("Deseja excluir o modelo de aprovação selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Unlike edit and duplicate, removal uses the grid row's Codigo directly without
                // reloading the model first.
                _servicoAdministracaoAprovacao.RemoverPor(admAprovacao.Codigo);
                // The success message is shown before the reload. If reloading then throws, the
                // removal has already happened and only the refresh error appears on the status
                // bar.
                ShowSucessfullMessage("Operação realizada com sucesso.");

                // Reload after removal so the deleted model disappears from the list.
                PreencherGridAdmProvacao();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void cmdDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdmAprovacaoDuplicates, TipoDePermissaoEnum.Consultar);

                var admAprovacao = OberAdmAprovaocaoSelecionada() ?? throw new Exception("Nem uma linha selecionada!");
                // The reload must come before Codigo is reset below, since ObterPor needs the
                // original Codigo to find the record.
                admAprovacao = _servicoAdministracaoAprovacao.ObterPor(admAprovacao.Codigo);
                // Resetting Codigo to 0 makes the editor treat the reloaded model as a new record,
                // so saving creates a copy instead of overwriting the original.
                admAprovacao.Codigo = 0;

                var admittracaoAprovacao = new AdministracaoDeAprovacaoEditarForm(admAprovacao);
                // The grid is reloaded only when the editor returns OK; a cancelled edit leaves
                // the list as it was.
                if (admittracaoAprovacao.ShowDialog(this) == DialogResult.OK)
                    PreencherGridAdmProvacao();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so this branch has nothing to
            // dispose. The child controls are released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are anchored to the bottom edge and the grid to all four sides, so only the
        /// grid grows when the form is resized. The BeginInit and EndInit calls on the grid and
        /// view bracket their configuration, and layout is suspended until every control has been
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdUpdate = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdDuplicate = new Obberel.UI.Button();
            this.grdAdmAprovacao = new Obberel.UI.DataGrid();
            this.viewAdmAprovacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancelar = new Obberel.UI.Button();
            ((ISupportInitialize)(this.grdAdmAprovacao)).BeginInit();
            ((ISupportInitialize)(this.viewAdmAprovacao)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdOK.Location = new Point(12, 334);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 40;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdAdd.Location = new Point(328, 334);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new Size(75, 23);
            this.cmdAdd.TabIndex = 39;
            this.cmdAdd.Text = "Novo";
            this.cmdAdd.Click += new EventHandler(this.cmdAdd_Click);
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdUpdate.Location = new Point(409, 334);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new Size(75, 23);
            this.cmdUpdate.TabIndex = 38;
            this.cmdUpdate.Text = "Editar";
            this.cmdUpdate.Click += new EventHandler(this.cmdUpdate_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdRemove.Location = new Point(490, 334);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new Size(75, 23);
            this.cmdRemove.TabIndex = 37;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new EventHandler(this.cmdRemove_Click);
            // 
            // cmdDuplicate
            // 
            this.cmdDuplicate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdDuplicate.Location = new Point(571, 334);
            this.cmdDuplicate.Name = "cmdDuplicate";
            this.cmdDuplicate.Size = new Size(75, 23);
            this.cmdDuplicate.TabIndex = 36;
            this.cmdDuplicate.Text = "Duplicar";
            this.cmdDuplicate.Click += new EventHandler(this.cmdDuplicate_Click);
            // 
            // grdAdmAprovacao
            // 
            this.grdAdmAprovacao.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdAdmAprovacao.DontSavePosition = false;
            this.grdAdmAprovacao.Font = new Font("Tahoma", 7.25F);
            this.grdAdmAprovacao.Location = new Point(12, 10);
            this.grdAdmAprovacao.MainView = this.viewAdmAprovacao;
            this.grdAdmAprovacao.Name = "grdAdmAprovacao";
            this.grdAdmAprovacao.Size = new Size(634, 318);
            this.grdAdmAprovacao.TabIndex = 35;
            this.grdAdmAprovacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAdmAprovacao});
            // 
            // viewAdmAprovacao
            // 
            this.viewAdmAprovacao.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            this.viewAdmAprovacao.Appearance.FocusedCell.ForeColor = Color.Black;
            this.viewAdmAprovacao.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.viewAdmAprovacao.Appearance.FocusedRow.ForeColor = Color.Black;
            this.viewAdmAprovacao.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            this.viewAdmAprovacao.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.viewAdmAprovacao.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.viewAdmAprovacao.Appearance.SelectedRow.ForeColor = Color.Black;
            this.viewAdmAprovacao.GridControl = this.grdAdmAprovacao;
            this.viewAdmAprovacao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewAdmAprovacao.Name = "viewAdmAprovacao";
            this.viewAdmAprovacao.OptionsDetail.EnableMasterViewMode = false;
            this.viewAdmAprovacao.OptionsDetail.SmartDetailExpand = false;
            this.viewAdmAprovacao.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewAdmAprovacao.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonCancelar.Location = new Point(93, 334);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new Size(69, 23);
            this.buttonCancelar.TabIndex = 64;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.Click += new EventHandler(this.buttonCancelar_Click);
            // 
            // AdministracaoDeAprovacaoListaForm
            // 
            this.Appearance.Font = new Font("Tahoma", 7.85F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(658, 367);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdDuplicate);
            this.Controls.Add(this.grdAdmAprovacao);
            this.Name = "AdministracaoDeAprovacaoListaForm";
            this.Text = "Administração de Aprovação";
            ((ISupportInitialize)(this.grdAdmAprovacao)).EndInit();
            ((ISupportInitialize)(this.viewAdmAprovacao)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
