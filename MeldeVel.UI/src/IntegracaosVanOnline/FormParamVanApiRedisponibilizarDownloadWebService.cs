/*
 * Shows a modal dialog where the user picks one configured VAN and types a comma-separated list of
 * file names, then returns both through the public properties. The constructor resolves the VAN
 * service, builds the controls, fills the VAN combo from the service and attaches OK validation.
 * On OK, ValidarDados fills VanOnlineApiSelecionada and NomesDosArquivos and the dialog closes
 * with DialogResult.OK. On a validation failure the message is shown and the result is reset to
 * None. Callers should read the two properties only after an OK result.
 */
using Ninject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.IntegracaosVanOnline
{
    public class FormParamVanApiRedisponibilizarDownloadWebService: Obberel.UI.Form
    {
        private readonly IServicoVanOnlineApi _servicoVanOnlineApi;
        /// <summary>
        /// Set once in FormatarControles and read by ValidarDados to turn the selected combo id
        /// back into its VanOnlineApi.
        /// </summary>
        private List<VanOnlineApi> _vansConfiguradas;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private System.Windows.Forms.GroupBox gbParam;
        private Obberel.UI.ComboBox cbTipoAmbienteApi;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.EditMemo edTokenApi;
        private Obberel.UI.StaticText staticText1;

        public VanOnlineApi VanOnlineApiSelecionada { get; set; }
        /// <summary>
        /// Stays null until a validation gets past both checks; each later successful validation
        /// replaces it with a new list.
        /// </summary>
        public List<string> NomesDosArquivos { get; set ; }

        private System.ComponentModel.IContainer components = null;

        public FormParamVanApiRedisponibilizarDownloadWebService()
        {
            _servicoVanOnlineApi = this.Resolve<IServicoVanOnlineApi>();
            InitializeComponent();

            // Runs after InitializeComponent because it fills the combo created there, and needs
            // the service resolved above.
            FormatarControles();
            // Only OK gets this validating handler; Cancel's handler is wired in
            // InitializeComponent.
            cmdOk.Click += ButtonOK_Click;
        }       

        private void ButtonOK_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ValidarDados();
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Setting None stops the dialog from ending with OK after a failed check, so the
                // user can correct the input and try again.
                this.DialogResult = DialogResult.None;
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Fills VanOnlineApiSelecionada and NomesDosArquivos for the caller; any failure throws
        /// with a message shown to the user.
        /// </summary>
        private void ValidarDados()
        {
            // A missing selection, or the "Não Informada" placeholder, resolves to 0, so both are
            // rejected here.
            var codigoApi = cbTipoAmbienteApi?.Selected?.Value?.To<int>() ?? 0;
            if (codigoApi <= 0)
            {
                throw new Exception("Selecione a VAN desejada!");
            }
                        
            // Whitespace-only text such as "  " passes this check, but the trimming loop below
            // then adds nothing, so NomesDosArquivos ends up as an empty list.
            if ( edTokenApi.EditValue == null || String.IsNullOrEmpty(edTokenApi.Text))
            {
                throw new Exception("Informe os nomes dos arquivos!");
            }

            // Only commas separate names, so "a.ret,b.ret" gives two entries and a name cannot
            // itself contain a comma.
            var nomesArquivosArray = edTokenApi.Text.Split(',');
            // The combo only lists ids from this same list, so a positive selected id finds its
            // VAN here.
            VanOnlineApiSelecionada = _vansConfiguradas.FirstOrDefault(x => x.Id == codigoApi);
            if(nomesArquivosArray.Length > 0)
            {
                NomesDosArquivos = new List<string>();
                nomesArquivosArray.ToList().ForEach(n =>
                {
                    // Blank entries are skipped and kept names are trimmed: "a.ret, ,b.ret"
                    // gives "a.ret" and "b.ret".
                    if (!string.IsNullOrEmpty(n?.Trim()))
                    {
                        NomesDosArquivos.Add(n.Trim());
                    }
                });
            }            
        }

        /// <summary>
        /// Loads the configured VANs once; the list is kept so validation can map the chosen id
        /// back to its VanOnlineApi.
        /// </summary>
        private void FormatarControles()
        {
            _vansConfiguradas = _servicoVanOnlineApi.ObterVansConfiguradas();
            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.Properties.Items.Clear();
            // Id 0 is the placeholder entry; real VAN ids must be positive to pass validation.
            cbTipoAmbienteApi.ValidValues.Add(0, "Não Informada");
            foreach(var vanApi in _vansConfiguradas)
            {
                cbTipoAmbienteApi.ValidValues.Add(vanApi.Id.To<int>(), vanApi.DescricaoApi);
            }

            if (_vansConfiguradas.Any())
            {
                // Preselects the first configured VAN so the user can usually confirm without
                // choosing.
                cbTipoAmbienteApi.Select(_vansConfiguradas?.FirstOrDefault()?.Id);
            }
        }

        /// <summary>
        /// Closes with Cancel and leaves VanOnlineApiSelecionada and NomesDosArquivos as they are.
        /// </summary>
        private void cmdCancelar_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group box holding the VAN combo, the file-name memo and their labels, with OK
        /// and Cancel anchored bottom-left below it. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs bracket the setup so layout and editor properties are
        /// applied together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.cbTipoAmbienteApi = new Obberel.UI.ComboBox();
            this.lbTipoAmbienteApi = new Obberel.UI.StaticText();
            this.edTokenApi = new Obberel.UI.EditMemo();
            this.staticText1 = new Obberel.UI.StaticText();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(6, 154);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";   
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Location = new System.Drawing.Point(81, 154);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(69, 23);
            this.cmdCancelar.TabIndex = 2;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.edTokenApi);
            this.gbParam.Controls.Add(this.cbTipoAmbienteApi);
            this.gbParam.Controls.Add(this.staticText1);
            this.gbParam.Controls.Add(this.lbTipoAmbienteApi);
            this.gbParam.Location = new System.Drawing.Point(6, 12);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(603, 137);
            this.gbParam.TabIndex = 0;
            this.gbParam.TabStop = false;
            // 
            // cbTipoAmbienteApi
            // 
            this.cbTipoAmbienteApi.DataSourceInformation = null;
            this.cbTipoAmbienteApi.Location = new System.Drawing.Point(152, 16);
            this.cbTipoAmbienteApi.Name = "cbTipoAmbienteApi";
            this.cbTipoAmbienteApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoAmbienteApi.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAmbienteApi.Properties.AutoHeight = false;
            this.cbTipoAmbienteApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoAmbienteApi.ShowTextCombo = Obberel.UI.eShowTextCombo.Nenhum;
            this.cbTipoAmbienteApi.Size = new System.Drawing.Size(445, 20);
            this.cbTipoAmbienteApi.TabIndex = 6;
            this.cbTipoAmbienteApi.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lbTipoAmbienteApi
            // 
            this.lbTipoAmbienteApi.ForeColor = Color.FromArgb(40, 40, 40);
            this.lbTipoAmbienteApi.LinkedTo = this.cbTipoAmbienteApi;
            this.lbTipoAmbienteApi.Location = new System.Drawing.Point(6, 16);
            this.lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            this.lbTipoAmbienteApi.Size = new System.Drawing.Size(146, 20);
            this.lbTipoAmbienteApi.TabIndex = 5;
            this.lbTipoAmbienteApi.Text = "Selecionar VAN API";            
            // 
            // edTokenApi
            // 
            this.edTokenApi.DataSourceInformation = null;
            this.edTokenApi.Location = new System.Drawing.Point(152, 42);
            this.edTokenApi.Name = "edTokenApi";
            this.edTokenApi.Properties.AllowMouseWheel = false;
            this.edTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edTokenApi.Size = new System.Drawing.Size(445, 82);
            this.edTokenApi.TabIndex = 11;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(6, 43);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(146, 81);
            this.staticText1.TabIndex = 5;
            this.staticText1.Text = "Informar os Nomes completos dos arquivos separador por vírgula.  Exemplo: arquivo01.ret, arquivo02.ret, arquivo03.ret";
            // 
            // FormParamVanApiRedisponibilizarDownloadWebService
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 189);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParamVanApiRedisponibilizarDownloadWebService";
            this.Text = "Parametros para Redisponibilizar Arquivos para Downloads na VAN pelo WebService";
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
