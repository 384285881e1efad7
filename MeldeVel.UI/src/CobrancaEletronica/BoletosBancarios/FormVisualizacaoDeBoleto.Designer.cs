namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios;

partial class FormVisualizacaoDeBoleto
{
    private System.ComponentModel.IContainer components = null;

    private Obberel.UI.Button cmdClose;
    private System.Windows.Forms.GroupBox viewBoes;
    private Obberel.UI.Button cmdPrint;
    private Obberel.UI.Button cmdPrior;
    private Obberel.UI.Button cmdNext;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        cmdClose = new Obberel.UI.Button();
        viewBoes = new System.Windows.Forms.GroupBox();
        cmdPrint = new Obberel.UI.Button();
        cmdPrior = new Obberel.UI.Button();
        cmdNext = new Obberel.UI.Button();
        SuspendLayout();
        // 
        // cmdClose
        // 
        cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdClose.Location = new System.Drawing.Point(5, 430);
        cmdClose.Name = "cmdClose";
        cmdClose.Size = new System.Drawing.Size(75, 23);
        cmdClose.TabIndex = 0;
        cmdClose.Text = "Fechar";
        cmdClose.ToolTip = "Fechar";
        cmdClose.Click += new System.EventHandler(cmdOk_Click);
        // 
        // viewBoes
        // 
        viewBoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        viewBoes.Location = new System.Drawing.Point(5, 34);
        viewBoes.Name = "viewBoes";
        viewBoes.Size = new System.Drawing.Size(740, 390);
        viewBoes.TabIndex = 1;
        viewBoes.TabStop = false;
        // 
        // cmdPrint
        // 
        cmdPrint.Location = new System.Drawing.Point(5, 12);
        cmdPrint.Name = "cmdPrint";
        cmdPrint.Size = new System.Drawing.Size(75, 23);
        cmdPrint.TabIndex = 2;
        cmdPrint.Text = "Imprimir";
        cmdPrint.ToolTip = "Clique aqui para imprimir os boletos";
        cmdPrint.Click += new System.EventHandler(cmdPrint_Click);
        // 
        // cmdPrior
        // 
        cmdPrior.Location = new System.Drawing.Point(86, 12);
        cmdPrior.Name = "cmdPrior";
        cmdPrior.Size = new System.Drawing.Size(36, 23);
        cmdPrior.TabIndex = 2;
        cmdPrior.Text = "<<";
        cmdPrior.ToolTip = "Página anterior";
        cmdPrior.Click += new System.EventHandler(cmdPrior_Click);
        // 
        // cmdNext
        // 
        cmdNext.Location = new System.Drawing.Point(128, 12);
        cmdNext.Name = "cmdNext";
        cmdNext.Size = new System.Drawing.Size(38, 23);
        cmdNext.TabIndex = 2;
        cmdNext.Text = ">>";
        cmdNext.ToolTip = "Próxima página";
        cmdNext.Click += new System.EventHandler(cmdNext_Click);
        // 
        // FormVisualizacaoDeBoleto
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(753, 461);
        Controls.Add(cmdNext);
        Controls.Add(cmdPrior);
        Controls.Add(cmdPrint);
        Controls.Add(viewBoes);
        Controls.Add(cmdClose);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MinimizeBox = false;
        Name = "FormVisualizacaoDeBoleto";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Visualização de Boletos";
        TopMost = true;
        ResumeLayout(false);
    }
}
