namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;

partial class ConfirmacaoConcilicaoManualForm
{
    #region Components

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Properties

    public Dominio.ConciliacaoDeCartao.Enums.TipoDeConciliacaoManualEnum TipoDeConciliacaoManualEnum { get; private set; }

    #endregion

    #region Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmacaoConcilicaoManualForm));
        icoImage = new Obberel.UI.PictureBox();
        txtMensagem = new Obberel.UI.StaticText();
        cmdGerarLcm = new Obberel.UI.Button();
        cmdConciliar = new Obberel.UI.Button();
        cmdCancelar = new Obberel.UI.Button();
        ((System.ComponentModel.ISupportInitialize)icoImage.Properties).BeginInit();
        SuspendLayout();
        // 
        // icoImage
        // 
        icoImage.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
        icoImage.Cursor = System.Windows.Forms.Cursors.Default;
        icoImage.EditValue = resources.GetObject("icoImage.EditValue");
        icoImage.Location = new System.Drawing.Point(415, 11);
        icoImage.Name = "icoImage";
        icoImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        icoImage.Size = new System.Drawing.Size(29, 25);
        icoImage.TabIndex = 20;
        // 
        // txtMensagem
        // 
        txtMensagem.LinkedTo = null;
        txtMensagem.Location = new System.Drawing.Point(12, 11);
        txtMensagem.Name = "txtMensagem";
        txtMensagem.Size = new System.Drawing.Size(385, 126);
        txtMensagem.TabIndex = 19;
        txtMensagem.Text = "Mensagem";
        // 
        // cmdGerarLcm
        // 
        cmdGerarLcm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdGerarLcm.Location = new System.Drawing.Point(87, 140);
        cmdGerarLcm.Name = "cmdGerarLcm";
        cmdGerarLcm.Size = new System.Drawing.Size(75, 21);
        cmdGerarLcm.TabIndex = 18;
        cmdGerarLcm.Text = "Gerar LCMs";
        cmdGerarLcm.Click += cmdGerarLcm_Click;
        // 
        // cmdConciliar
        // 
        cmdConciliar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdConciliar.Location = new System.Drawing.Point(6, 140);
        cmdConciliar.Name = "cmdConciliar";
        cmdConciliar.Size = new System.Drawing.Size(75, 21);
        cmdConciliar.TabIndex = 17;
        cmdConciliar.Text = "Conciliar";
        cmdConciliar.Click += cmdConciliar_Click;
        // 
        // cmdCancelar
        // 
        cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdCancelar.Location = new System.Drawing.Point(168, 140);
        cmdCancelar.Name = "cmdCancelar";
        cmdCancelar.Size = new System.Drawing.Size(75, 21);
        cmdCancelar.TabIndex = 18;
        cmdCancelar.Text = "Cancelar";
        cmdCancelar.Click += cmdCancelar_Click;
        // 
        // ConfirmacaoConcilicaoManualForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(456, 172);
        Controls.Add(icoImage);
        Controls.Add(txtMensagem);
        Controls.Add(cmdCancelar);
        Controls.Add(cmdGerarLcm);
        Controls.Add(cmdConciliar);
        IconOptions.ShowIcon = false;
        Name = "ConfirmacaoConcilicaoManualForm";
        Text = "Confirmação Concilição Manual";
        ((System.ComponentModel.ISupportInitialize)icoImage.Properties).EndInit();
        ResumeLayout(false);
    }

    #endregion

    #endregion

    private Obberel.UI.PictureBox icoImage;
    private Obberel.UI.StaticText txtMensagem;
    private Obberel.UI.Button cmdGerarLcm;
    private Obberel.UI.Button cmdConciliar;
    private Obberel.UI.Button cmdCancelar;
}
