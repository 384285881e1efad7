/*
 * Shows a fixed dialog of captioned links, and clicking any link label hands its visible text to
 * the shell so the default handler for these https addresses opens it. The constructor builds the
 * controls first and then wires all six link labels to one handler, so each URL lives only in its
 * label's Text. Launch errors go to the application status bar, and OK closes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Obberel.UI;

namespace MeldeVel.UI.Inicializacao.Menus
{
    public class FormLinksInvent : Obberel.UI.Form
    {
        private StaticText lblLinkBaixar;
        private StaticText lblBaixar;
        private StaticText lblDocumentacao;
        private StaticText lblLinkDocumentacao;
        private StaticText lblInvent;
        private StaticText lblLinkInvent;
        private StaticText lblUniversity;
        private StaticText lblLinkUniversity;
        private StaticText lblFichaTecnica;
        private StaticText lblLinkFichaTecnica;
        private Obberel.UI.Button cmdOK;
        private StaticText lblYoutube;
        private StaticText lblLinkYoutube;

        private IContainer components = null;
        

        public FormLinksInvent()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the labels do not exist
            // before it runs.
            lblLinkInvent.Click += NavegarParaUrl;
            lblLinkUniversity.Click += NavegarParaUrl;
            lblLinkDocumentacao.Click += NavegarParaUrl;
            lblLinkBaixar.Click += NavegarParaUrl;
            lblLinkFichaTecnica.Click += NavegarParaUrl;
            lblLinkYoutube.Click += NavegarParaUrl;
        }

        

        private void NavegarParaUrl(object sender, EventArgs e)
        {
            try
            {
                var label = sender as System.Windows.Forms.Label;
                

                // UseShellExecute lets a URL, rather than an executable path, be opened by its
                // registered handler, so editing a label's Text changes where it navigates.
                var sInfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = label.Text
                };

                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                // Any exception from building or starting the process, including a sender that is
                // not a Label, is reported on the status bar instead of being raised.
                Obberel.UI.Application.GetInstance().SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        #region _____  CODIGOS GERADOS NO CONSTRUTOR DO FORM 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLinkBaixar = new Obberel.UI.StaticText();
            this.lblBaixar = new Obberel.UI.StaticText();
            this.lblDocumentacao = new Obberel.UI.StaticText();
            this.lblLinkDocumentacao = new Obberel.UI.StaticText();
            this.lblInvent = new Obberel.UI.StaticText();
            this.lblLinkInvent = new Obberel.UI.StaticText();
            this.lblUniversity = new Obberel.UI.StaticText();
            this.lblLinkUniversity = new Obberel.UI.StaticText();
            this.lblFichaTecnica = new Obberel.UI.StaticText();
            this.lblLinkFichaTecnica = new Obberel.UI.StaticText();
            this.cmdOK = new Obberel.UI.Button();
            this.lblYoutube = new Obberel.UI.StaticText();
            this.lblLinkYoutube = new Obberel.UI.StaticText();
            this.SuspendLayout();
            // 
            // lblLinkBaixar
            // 
            this.lblLinkBaixar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkBaixar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkBaixar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkBaixar.LinkedTo = null;
            this.lblLinkBaixar.Location = new System.Drawing.Point(152, 79);
            this.lblLinkBaixar.Name = "lblLinkBaixar";
            this.lblLinkBaixar.Size = new System.Drawing.Size(433, 16);
            this.lblLinkBaixar.TabIndex = 86;
            this.lblLinkBaixar.Text = "https://suporte.fornecedor.example/kb/article/286131/versoes-bankplus";
            // 
            // lblBaixar
            // 
            this.lblBaixar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaixar.ForeColor = System.Drawing.Color.Black;
            this.lblBaixar.LinkedTo = this.lblLinkBaixar;
            this.lblBaixar.Location = new System.Drawing.Point(14, 79);
            this.lblBaixar.Name = "lblBaixar";
            this.lblBaixar.Size = new System.Drawing.Size(138, 16);
            this.lblBaixar.TabIndex = 87;
            this.lblBaixar.Text = "Download:";
            // 
            // lblDocumentacao
            // 
            this.lblDocumentacao.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentacao.ForeColor = System.Drawing.Color.Black;
            this.lblDocumentacao.LinkedTo = this.lblLinkDocumentacao;
            this.lblDocumentacao.Location = new System.Drawing.Point(14, 55);
            this.lblDocumentacao.Name = "lblDocumentacao";
            this.lblDocumentacao.Size = new System.Drawing.Size(138, 16);
            this.lblDocumentacao.TabIndex = 89;
            this.lblDocumentacao.Text = "Documentação:";
            // 
            // lblLinkDocumentacao
            // 
            this.lblLinkDocumentacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkDocumentacao.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkDocumentacao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkDocumentacao.LinkedTo = null;
            this.lblLinkDocumentacao.Location = new System.Drawing.Point(152, 55);
            this.lblLinkDocumentacao.Name = "lblLinkDocumentacao";
            this.lblLinkDocumentacao.Size = new System.Drawing.Size(433, 16);
            this.lblLinkDocumentacao.TabIndex = 88;
            this.lblLinkDocumentacao.Text = "https://suporte.fornecedor.example/kb/article/319484/bankplus";
            // 
            // lblInvent
            // 
            this.lblInvent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvent.ForeColor = System.Drawing.Color.Black;
            this.lblInvent.LinkedTo = this.lblLinkInvent;
            this.lblInvent.Location = new System.Drawing.Point(14, 11);
            this.lblInvent.Name = "lblInvent";
            this.lblInvent.Size = new System.Drawing.Size(138, 16);
            this.lblInvent.TabIndex = 91;
            this.lblInvent.Text = "Fornecedor Software:";
            // 
            // lblLinkInvent
            // 
            this.lblLinkInvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkInvent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkInvent.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkInvent.LinkedTo = null;
            this.lblLinkInvent.Location = new System.Drawing.Point(152, 11);
            this.lblLinkInvent.Name = "lblLinkInvent";
            this.lblLinkInvent.Size = new System.Drawing.Size(433, 16);
            this.lblLinkInvent.TabIndex = 90;
            this.lblLinkInvent.Text = "https://www.fornecedor.example";
            // 
            // lblUniversity
            // 
            this.lblUniversity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUniversity.ForeColor = System.Drawing.Color.Black;
            this.lblUniversity.LinkedTo = this.lblLinkUniversity;
            this.lblUniversity.Location = new System.Drawing.Point(14, 34);
            this.lblUniversity.Name = "lblUniversity";
            this.lblUniversity.Size = new System.Drawing.Size(138, 16);
            this.lblUniversity.TabIndex = 93;
            this.lblUniversity.Text = "Fornecedor University:";
            // 
            // lblLinkUniversity
            // 
            this.lblLinkUniversity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkUniversity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkUniversity.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkUniversity.LinkedTo = null;
            this.lblLinkUniversity.Location = new System.Drawing.Point(152, 34);
            this.lblLinkUniversity.Name = "lblLinkUniversity";
            this.lblLinkUniversity.Size = new System.Drawing.Size(294, 16);
            this.lblLinkUniversity.TabIndex = 92;
            this.lblLinkUniversity.Text = "https://university.fornecedor.example";
            // 
            // lblFichaTecnica
            // 
            this.lblFichaTecnica.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFichaTecnica.ForeColor = System.Drawing.Color.Black;
            this.lblFichaTecnica.LinkedTo = this.lblLinkFichaTecnica;
            this.lblFichaTecnica.Location = new System.Drawing.Point(14, 103);
            this.lblFichaTecnica.Name = "lblFichaTecnica";
            this.lblFichaTecnica.Size = new System.Drawing.Size(138, 16);
            this.lblFichaTecnica.TabIndex = 95;
            this.lblFichaTecnica.Text = "Ficha Técnica:";
            // 
            // lblLinkFichaTecnica
            // 
            this.lblLinkFichaTecnica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkFichaTecnica.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkFichaTecnica.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkFichaTecnica.LinkedTo = null;
            this.lblLinkFichaTecnica.Location = new System.Drawing.Point(152, 103);
            this.lblLinkFichaTecnica.Name = "lblLinkFichaTecnica";
            this.lblLinkFichaTecnica.Size = new System.Drawing.Size(410, 16);
            this.lblLinkFichaTecnica.TabIndex = 94;
            this.lblLinkFichaTecnica.Text = "https://suporte.fornecedor.example/kb/article/268432/ficha-tecnica-bankplus";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(17, 183);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 96;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // lblYoutube
            // 
            this.lblYoutube.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYoutube.ForeColor = System.Drawing.Color.Black;
            this.lblYoutube.LinkedTo = this.lblLinkYoutube;
            this.lblYoutube.Location = new System.Drawing.Point(14, 127);
            this.lblYoutube.Name = "lblYoutube";
            this.lblYoutube.Size = new System.Drawing.Size(138, 16);
            this.lblYoutube.TabIndex = 102;
            this.lblYoutube.Text = "YouTube:";
            // 
            // lblLinkYoutube
            // 
            this.lblLinkYoutube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLinkYoutube.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLinkYoutube.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLinkYoutube.LinkedTo = null;
            this.lblLinkYoutube.Location = new System.Drawing.Point(152, 127);
            this.lblLinkYoutube.Name = "lblLinkYoutube";
            this.lblLinkYoutube.Size = new System.Drawing.Size(410, 16);
            this.lblLinkYoutube.TabIndex = 101;
            this.lblLinkYoutube.Text = "https://www.youtube.com/@fornecedoroficial";
            // 
            // FormLinksInvent
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 218);
            this.Controls.Add(this.lblYoutube);
            this.Controls.Add(this.lblLinkYoutube);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblFichaTecnica);
            this.Controls.Add(this.lblLinkFichaTecnica);
            this.Controls.Add(this.lblUniversity);
            this.Controls.Add(this.lblLinkUniversity);
            this.Controls.Add(this.lblInvent);
            this.Controls.Add(this.lblLinkInvent);
            this.Controls.Add(this.lblDocumentacao);
            this.Controls.Add(this.lblLinkDocumentacao);
            this.Controls.Add(this.lblBaixar);
            this.Controls.Add(this.lblLinkBaixar);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormLinksInvent";
            this.Text = "Links da Fornecedor";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
