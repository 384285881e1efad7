namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;

partial class DadosDoBoletoUserControl
{
   /// <summary> 
   /// Required designer variable.
   /// </summary>
   private System.ComponentModel.IContainer components = null;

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

   #region Component Designer generated code

   /// <summary> 
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent()
   {
      this.components = new System.ComponentModel.Container();
      this.grpDadosParaBoleto = new System.Windows.Forms.GroupBox();
      this.grpContaCorrente = new System.Windows.Forms.GroupBox();
      this.cmbContasBancariasAtivas = new DevExpress.XtraEditors.ComboBoxEdit();
      this.chkBoletosAntecipadosBaixaAutomatica = new DevExpress.XtraEditors.CheckEdit();
      this.grpFormaPagto = new System.Windows.Forms.GroupBox();
      this.cmbBancosAtivos = new DevExpress.XtraEditors.ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlDadosDaOperacao)).BeginInit();
      this.pnlDadosDaOperacao.SuspendLayout();
      this.grpDadosParaBoleto.SuspendLayout();
      this.grpContaCorrente.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbContasBancariasAtivas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBoletosAntecipadosBaixaAutomatica.Properties)).BeginInit();
      this.grpFormaPagto.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbBancosAtivos.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlDadosDaOperacao
      // 
      this.pnlDadosDaOperacao.AutoScroll = true;
      this.pnlDadosDaOperacao.Controls.Add(this.grpDadosParaBoleto);
      // 
      // grpDadosParaBoleto
      // 
      this.grpDadosParaBoleto.Controls.Add(this.grpContaCorrente);
      this.grpDadosParaBoleto.Controls.Add(this.grpFormaPagto);
      this.grpDadosParaBoleto.Location = new System.Drawing.Point(0, 62);
      this.grpDadosParaBoleto.Name = "grpDadosParaBoleto";
      this.grpDadosParaBoleto.Size = new System.Drawing.Size(1290, 64);
      this.grpDadosParaBoleto.TabIndex = 7;
      this.grpDadosParaBoleto.TabStop = false;
      this.grpDadosParaBoleto.Text = "Dados para geração do boleto";
      // 
      // grpContaCorrente
      // 
      this.grpContaCorrente.Controls.Add(this.cmbContasBancariasAtivas);
      this.grpContaCorrente.Controls.Add(this.chkBoletosAntecipadosBaixaAutomatica);
      this.grpContaCorrente.Location = new System.Drawing.Point(609, 14);
      this.grpContaCorrente.Name = "grpContaCorrente";
      this.grpContaCorrente.Size = new System.Drawing.Size(347, 47);
      this.grpContaCorrente.TabIndex = 1;
      this.grpContaCorrente.TabStop = false;
      this.grpContaCorrente.Text = "Conta corrente";
      // 
      // cmbContasBancariasAtivas
      // 
      this.cmbContasBancariasAtivas.Location = new System.Drawing.Point(11, 18);
      this.cmbContasBancariasAtivas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.cmbContasBancariasAtivas.Name = "cmbContasBancariasAtivas";
      this.cmbContasBancariasAtivas.Properties.ShowToolTips = false;
      this.cmbContasBancariasAtivas.Size = new System.Drawing.Size(157, 22);
      this.cmbContasBancariasAtivas.TabIndex = 0;
      this.cmbContasBancariasAtivas.EditValueChanged += new System.EventHandler(this.cmbContasBancariasAtivas_EditValueChanged);
      this.cmbContasBancariasAtivas.Validating += new System.ComponentModel.CancelEventHandler(this.cmbContasBancariasAtivas_Validated);
      // 
      // chkBoletosAntecipadosBaixaAutomatica
      // 
      this.chkBoletosAntecipadosBaixaAutomatica.Location = new System.Drawing.Point(190, 18);
      this.chkBoletosAntecipadosBaixaAutomatica.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.chkBoletosAntecipadosBaixaAutomatica.Name = "chkBoletosAntecipadosBaixaAutomatica";
      this.chkBoletosAntecipadosBaixaAutomatica.Properties.Caption = "Baixa automática pelo sistema";
      this.chkBoletosAntecipadosBaixaAutomatica.Size = new System.Drawing.Size(302, 22);
      this.chkBoletosAntecipadosBaixaAutomatica.TabIndex = 2;
      // 
      // grpFormaPagto
      // 
      this.grpFormaPagto.Controls.Add(this.cmbBancosAtivos);
      this.grpFormaPagto.Location = new System.Drawing.Point(5, 14);
      this.grpFormaPagto.Name = "grpFormaPagto";
      this.grpFormaPagto.Size = new System.Drawing.Size(598, 47);
      this.grpFormaPagto.TabIndex = 0;
      this.grpFormaPagto.TabStop = false;
      this.grpFormaPagto.Text = "Forma de pagamento";
      // 
      // cmbBancosAtivos
      // 
      this.cmbBancosAtivos.Location = new System.Drawing.Point(11, 18);
      this.cmbBancosAtivos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.cmbBancosAtivos.Name = "cmbBancosAtivos";
      this.cmbBancosAtivos.Properties.ShowToolTips = false;
      this.cmbBancosAtivos.Size = new System.Drawing.Size(572, 22);
      this.cmbBancosAtivos.TabIndex = 0;
      // 
      // DadosDoBoletoUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "DadosDoBoletoUserControl";
      this.Size = new System.Drawing.Size(1936, 194);
      this.Controls.SetChildIndex(this.pnlDadosDaOperacao, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pnlDadosDaOperacao)).EndInit();
      this.pnlDadosDaOperacao.ResumeLayout(false);
      this.grpDadosParaBoleto.ResumeLayout(false);
      this.grpContaCorrente.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cmbContasBancariasAtivas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBoletosAntecipadosBaixaAutomatica.Properties)).EndInit();
      this.grpFormaPagto.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cmbBancosAtivos.Properties)).EndInit();
      this.ResumeLayout(false);

   }

   #endregion

   private System.Windows.Forms.GroupBox grpDadosParaBoleto;
   private System.Windows.Forms.GroupBox grpFormaPagto;
   private System.Windows.Forms.GroupBox grpContaCorrente;
   private DevExpress.XtraEditors.CheckEdit chkBoletosAntecipadosBaixaAutomatica;
   private DevExpress.XtraEditors.ComboBoxEdit cmbContasBancariasAtivas;
   private DevExpress.XtraEditors.ComboBoxEdit cmbBancosAtivos;
}
