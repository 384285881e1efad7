/*
 * Edits the front and back HTML of a contract's boleto layout, which is kept as UTF-8 byte streams
 * on the contract's ContratoLayout, in two rich edit controls, each with a browser preview below
 * it. The constructor stores the contract and the default customized layout, resolves the layout
 * repository, and sets the mode. FormataControls then loads the text, tab visibility, query flag
 * and previews, and only after that are the edit handlers attached. Any user edit, or a click on
 * the query check box, moves the form to Atualizar. OK validates the input and writes the text,
 * the query flag and the query back onto the contract object.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioLayout : Obberel.UI.Form
    {
        private readonly ContratoBancario _contratoBancario;
        private readonly ContratoBancarioLayoutCustomizado _contratoBancarioLayoutCustomizado;
        private readonly ITodosOsContratoBancarioLayoutCustomizado _todosOsContratoBancarioLayoutCustomizado;
        /// <summary>
        /// Query text written back on OK; it starts as the contract's query and is re-read after
        /// the query dialog returns OK.
        /// </summary>
        private string QueryLayout { get; set; }
        public FormContratoBancarioLayout(ContratoBancario contratoBancario, ContratoBancarioLayoutCustomizado contratoBancarioLayoutCustomizado, Obberel.UI.BoFormMode pMode)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            _contratoBancario = contratoBancario;
            _contratoBancarioLayoutCustomizado = contratoBancarioLayoutCustomizado;
            _todosOsContratoBancarioLayoutCustomizado = this.Resolve<ITodosOsContratoBancarioLayoutCustomizado>();
            FormMode = pMode;
            // Runs before the TextChanged handlers below are attached, so loading the initial
            // editor text does not switch the form to Atualizar.
            FormataControls();

            this.cmdOK.Click += CmdOK_Click;
            this.cmdCancel.Click += CmdCancel_Click;
            this.cmdVisualizar.Click += CmdVisualizar_Click;
            this.editMemoFrente.TextChanged += EditMemoFrente_EditValueChanged;
            this.editMemoVerso.TextChanged += EditMemoVerso_EditValueChanged;
            this.cmdEditarQuery.Click += CmdEditarQuery_Click;
            this.cmdResetar.Click += CmdResetar_Click;

        }

        private void CmdEditarQuery_Click(object sender, System.EventArgs e)
        {            
            try
            {
                // The dialog gets the contract itself, and on OK the new query is read back from
                // the contract's ContratoLayout rather than from the dialog.
                FormContratoBancarioLayoutQuery form = new FormContratoBancarioLayoutQuery(_contratoBancario, Obberel.UI.BoFormMode.Visualizar);
                var res = form.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    //query foi alterada
                    QueryLayout = _contratoBancario.ContratoLayout.Query;
                }
            }
            catch (System.Exception ex) { ShowMessageError(ex); }
        }

        private void CmdResetar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox("Deseja realmente resetar o layout customizado, para o padrão desse Layout?\nApós essa ação não há a possibilidade de recuperar o layout já customizado!", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Warning) == DialogResult.No) return;
                _todosOsContratoBancarioLayoutCustomizado.ObterPor(_contratoBancario.LayoutDoBoleto.Trim());
                // If no default layout was given to the form, reset stops with an error and the
                // editors keep their text.
                if (_contratoBancarioLayoutCustomizado == null)
                {
                    MessageBox("Layout customizado padrão não encontrado para esse Layout", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    return;
                }

                _contratoBancario.ContratoLayout.LayoutStream = _contratoBancarioLayoutCustomizado.HtmlFrente;
                _contratoBancario.ContratoLayout.LayoutVersoStream = _contratoBancarioLayoutCustomizado.HtmlVerso;

                // Setting the editor text raises TextChanged, so a reset also moves the form to
                // Atualizar and relabels OK.
                this.editMemoFrente.Text = Encoding.UTF8.GetString(_contratoBancario.ContratoLayout.LayoutStream.ToArray());
                this.editMemoVerso.Text = Encoding.UTF8.GetString(_contratoBancario.ContratoLayout.LayoutVersoStream.ToArray());
                // Setting the caption to Visualizar before PerformClick makes the toggle show both
                // previews with the reset HTML; the handler then flips the caption back to Editar.
                this.cmdVisualizar.Text = "Visualizar";
                this.cmdVisualizar.PerformClick();
            } catch (System.Exception ex) { ShowMessageError(ex); }
        }

        private void EditMemoFrente_EditValueChanged(object sender, System.EventArgs e)
        {
            ValidaUpdateLayout();
        }

        private void ValidaUpdateLayout()
        {
            // Marks pending changes: in Atualizar mode Cancel goes through ConfirmAndClose instead
            // of closing directly.
            this.FormMode = Obberel.UI.BoFormMode.Atualizar;
            this.cmdOK.Text = "Atualizar";
        }

        private void EditMemoVerso_EditValueChanged(object sender, System.EventArgs e)
        {
            ValidaUpdateLayout();
        }

        /// <summary>
        /// Acts as a toggle keyed on its caption. With Visualizar, previews are rendered from the
        /// current editor text and fill the group boxes; with Editar, they collapse so the editors
        /// show. The designer caption is Editar and the form opens with previews shown, so the
        /// first click hides them.
        /// </summary>
        private void CmdVisualizar_Click(object sender, System.EventArgs e)
        {
            Obberel.UI.Button btn = sender as Obberel.UI.Button;
            try
            {
                // Returns without action if the sender is not an Obberel button; PerformClick
                // passes the button itself.
                if (btn == null) return;

                bool showLayout = btn.Text == "Visualizar";

                MemoryStream layout = new MemoryStream(Encoding.UTF8.GetBytes(this.editMemoFrente.Text));
                MemoryStream layoutVerso = new MemoryStream(Encoding.UTF8.GetBytes(this.editMemoVerso.Text));

                ShowBrowser(this.webBrowser1, layout, showLayout);
                ShowBrowser(this.webBrowser2, layoutVerso, showLayout);

                btn.Text = btn.Text == "Visualizar" ? "Editar" : "Visualizar";
                btn.ToolTip = btn.Text == "Visualizar" ? "Visualizar no Formato HTML" : "Editar HTML";
            }
            catch (System.Exception ex) { ShowMessageError(ex); }

        }
        /// <summary>
        /// When showHide is true, the browser docks Fill over the editor, which is also docked
        /// Fill, and renders the stream decoded as UTF-8. When false, it is undocked, shrunk to 1
        /// pixel and hidden so the editor takes the whole group box.
        /// </summary>
        private void ShowBrowser(System.Windows.Forms.WebBrowser browser, MemoryStream htmlString, bool showHide = true)
        {
            if (showHide)
            {
                browser.Visible = true;
                browser.Dock = DockStyle.Fill;
                browser.AllowNavigation = true;
                // ToArray returns the whole buffer regardless of the stream's current position.
                browser.DocumentText = Encoding.UTF8.GetString(htmlString.ToArray());
                browser.Show();
            }
            else
            {
                browser.Dock = DockStyle.None;
                browser.Height = 1;
                browser.Hide();
                browser.Visible = false;
            }

        }

        private void CmdCancel_Click(object sender, System.EventArgs e)
        {
            // With pending changes the close goes through confirmation and DialogResult is set to
            // Cancel afterwards; otherwise the form closes directly.
            if (FormMode == Obberel.UI.BoFormMode.Atualizar)
            {
                this.ConfirmAndClose();
                this.DialogResult = DialogResult.Cancel;
            }
            else
                this.Close();
        }
        private void CmdOK_Click(object sender, System.EventArgs e)
        {

            try
            {
                // If Save throws, the error is shown, the form stays open and DialogResult is not
                // set.
                Save();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex) { ShowMessageError(ex); }
        }

        private void Save()
        {
            // Validation runs first, so a failing check leaves the contract's layout fields
            // untouched.
            ValidacaoLayout();
            PreencherClasse();
        }

        private void PreencherClasse()
        {
            // Only the editors' plain Text is stored, as fresh UTF-8 streams; a font chosen
            // through the context menu changes only how the editor displays.
            _contratoBancario.ContratoLayout.LayoutStream = new MemoryStream(Encoding.UTF8.GetBytes(this.editMemoFrente.Text));
            _contratoBancario.ContratoLayout.LayoutVersoStream = new MemoryStream(Encoding.UTF8.GetBytes(this.editMemoVerso.Text));
            _contratoBancario.ContratoLayout.UsaQuery = this.chkUseQuery.Checked;
            _contratoBancario.ContratoLayout.Query = this.QueryLayout;
        }

        private void ValidacaoLayout()
        {
            // An exception thrown here propagates through Save to CmdOK_Click, which shows its
            // message.
            if (_contratoBancarioLayoutCustomizado.HtmlFrente.Length >= 0 && (this.editMemoFrente.Text == null)) { throw new System.Exception("Html da Frente do Layout não pode ser Vazio!"); }
            if (_contratoBancarioLayoutCustomizado.HtmlVerso.Length >= 0 && (this.editMemoVerso.Text == null)) { throw new System.Exception("Html do Verso do Layout não pode ser Vazio!"); }
        }

        private void FormataControls()
        {

            this.edtNomeLayout.EditValue = _contratoBancario.LayoutDoBoleto;
            this.chkUseQuery.CheckedChanged += ChkUseQuery_CheckedChanged;
            this.chkUseQuery.Click += ChkUseQuery_Click;
            this.editMemoFrente.Text = Encoding.UTF8.GetString(_contratoBancario.ContratoLayout.LayoutStream.ToArray());
            this.editMemoVerso.Text = Encoding.UTF8.GetString(_contratoBancario.ContratoLayout.LayoutVersoStream.ToArray());
            // A tab is shown only when the default layout has non-empty HTML for that side; its
            // editor still receives the contract's text.
            this.tabControl1.TabPages[0].PageVisible = (_contratoBancarioLayoutCustomizado.HtmlFrente.Length > 0);
            this.tabControl1.TabPages[1].PageVisible = (_contratoBancarioLayoutCustomizado.HtmlVerso.Length > 0);
            QueryLayout = _contratoBancario.ContratoLayout.Query;
            // Setting Checked raises CheckedChanged, attached above, when the value changes. The
            // call below covers the case where it does not.
            chkUseQuery.Checked = _contratoBancario.ContratoLayout.UsaQuery;
            ExibirControlesDaQuery(_contratoBancario.ContratoLayout.UsaQuery);
            ShowBrowser(this.webBrowser1, _contratoBancario.ContratoLayout.LayoutStream);
            ShowBrowser(this.webBrowser2, _contratoBancario.ContratoLayout.LayoutVersoStream);
            AdicionaMenu();
            AdicionaMenuFormatacao();
        }

        /// <summary>
        /// Click is raised by user clicks, not by setting Checked in code, so only a user toggle
        /// marks the form as changed.
        /// </summary>
        private void ChkUseQuery_Click(object sender, System.EventArgs e)
        {
            var check = (CheckBox)sender;
            bool chekedState = check != null && check.Checked;
            ExibirControlesDaQuery(chekedState);
            ValidaUpdateLayout();
        }

        private void ChkUseQuery_CheckedChanged(object sender, System.EventArgs e)
        {
            var check = (CheckBox)sender;
            bool chekedState = check != null && check.Checked;
            ExibirControlesDaQuery(chekedState);
        }

        private void ExibirControlesDaQuery(bool exibir)
        {                        
            cmdEditarQuery.Visible = exibir;            
        }

        /// <summary>
        /// One menu is shared by both previews and replaces the browser's own menu. Its Editar item
        /// clicks the toggle, which hides the previews while they are showing.
        /// </summary>
        private void AdicionaMenu()
        {
            //pode ser usado o painel de visualizar para editar o layout
            ContextMenuStrip cms = new ContextMenuStrip();
            var menuClicar = cms.Items.Add("Editar");
            menuClicar.Click += (s, e) => { this.cmdVisualizar.PerformClick(); };

            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.ContextMenuStrip = cms;

            webBrowser2.IsWebBrowserContextMenuEnabled = false;
            webBrowser2.ContextMenuStrip = cms;
        }

        /// <summary>
        /// A single menu is shared by both editors; the handler finds which editor opened it.
        /// </summary>
        private void AdicionaMenuFormatacao()
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            var menuClicar = cms.Items.Add("Formatar Fonte");
            menuClicar.Click += MenuFonte_Click;

            this.editMemoFrente.ContextMenuStrip = cms;
            this.editMemoVerso.ContextMenuStrip = cms;
        }

        private void MenuFonte_Click(object? sender, System.EventArgs e)
        {
            try
            {
                // The clicked item's Owner is the shared strip, and SourceControl is the editor it
                // was opened on. The chosen font goes to that editor alone.
                var contextMenu = ((ContextMenuStrip)((ToolStripMenuItem)sender).Owner);
                Control obj = contextMenu.SourceControl;
                var fontDialog = new FontDialog() { Font = obj.Font };
                DialogResult result = fontDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    obj.Font = fontDialog.Font;
                }
            }
            catch (System.Exception ex) { ShowMessageError(ex); }
        }
    }
}
