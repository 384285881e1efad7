namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    public partial class ContratoDeCartaoForm : Obberel.UI.Form
    {
        private void InitializeComponentPart5()
        {
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.wsChaveDeAutorizacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.wsChaveDeAutorizacaoEdit.Properties.AutoHeight = false;
            this.wsChaveDeAutorizacaoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.wsChaveDeAutorizacaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.wsChaveDeAutorizacaoEdit.Properties.EditFormat.FormatString = "n0";
            this.wsChaveDeAutorizacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.wsChaveDeAutorizacaoEdit.Properties.MaxLength = 200;
            this.wsChaveDeAutorizacaoEdit.Size = new System.Drawing.Size(602, 17);
            this.wsChaveDeAutorizacaoEdit.TabIndex = 4;
            this.wsChaveDeAutorizacaoEdit.Visible = false;
            // 
            // cmdSolicitarAutorizacao
            // 
            this.cmdSolicitarAutorizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSolicitarAutorizacao.Location = new System.Drawing.Point(734, 253);
            this.cmdSolicitarAutorizacao.Name = "cmdSolicitarAutorizacao";
            this.cmdSolicitarAutorizacao.Size = new System.Drawing.Size(75, 23);
            this.cmdSolicitarAutorizacao.TabIndex = 1;
            this.cmdSolicitarAutorizacao.Text = "Credenciar";
            this.cmdSolicitarAutorizacao.Click += new System.EventHandler(this.cmdSolicitarAutorizacao_Click);
            // 
            // tabConfiguracao
            // 
            this.tabConfiguracao.AccessibleDescription = "";
            this.tabConfiguracao.Controls.Add(this.accountDeterminationTabControl);
            this.tabConfiguracao.Name = "tabConfiguracao";
            this.tabConfiguracao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfiguracao.Size = new System.Drawing.Size(831, 573);
            this.tabConfiguracao.TabPageWidth = 70;
            this.tabConfiguracao.Text = "Configurações";
            // 
            // accountDeterminationTabControl
            // 
            this.accountDeterminationTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.accountDeterminationTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.accountDeterminationTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.accountDeterminationTabControl.Location = new System.Drawing.Point(12, 6);
            this.accountDeterminationTabControl.Name = "accountDeterminationTabControl";
            this.accountDeterminationTabControl.SelectedTabPage = this.tabProdutos;
            this.accountDeterminationTabControl.Size = new System.Drawing.Size(816, 561);
            this.accountDeterminationTabControl.TabIndex = 113;
            this.accountDeterminationTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabProdutos,
            this.tabLayouts,
            this.tabPontosDeVenda});
            this.accountDeterminationTabControl.TabPageWidth = 100;
            // 
            // tabProdutos
            // 
            this.tabProdutos.Controls.Add(this.grdProdutos);
            this.tabProdutos.Controls.Add(this.cmdCarregaProduto);
            this.tabProdutos.Controls.Add(this.panel2);
            this.tabProdutos.Controls.Add(this.companiesStatic);
            this.tabProdutos.Name = "tabProdutos";
            this.tabProdutos.Size = new System.Drawing.Size(809, 534);
            this.tabProdutos.TabPageWidth = 110;
            this.tabProdutos.Text = "Produtos";
            // 
            // grdProdutos
            // 
            this.grdProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProdutos.DontSavePosition = false;
            this.grdProdutos.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdProdutos.Location = new System.Drawing.Point(0, 35);
            this.grdProdutos.MainView = this.ViewProdutos;
            this.grdProdutos.Name = "grdProdutos";
            this.grdProdutos.Size = new System.Drawing.Size(809, 464);
            this.grdProdutos.TabIndex = 6;
            this.grdProdutos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewProdutos});
            // 
            // ViewProdutos
            // 
            this.ViewProdutos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProdutos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewProdutos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProdutos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProdutos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProdutos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProdutos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProdutos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProdutos.GridControl = this.grdProdutos;
            this.ViewProdutos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewProdutos.Name = "ViewProdutos";
            this.ViewProdutos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.ViewProdutos.OptionsView.ColumnAutoWidth = false;
            this.ViewProdutos.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ViewProdutos.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCarregaProduto
            // 
            this.cmdCarregaProduto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCarregaProduto.Location = new System.Drawing.Point(632, 3);
            this.cmdCarregaProduto.Name = "cmdCarregaProduto";
            this.cmdCarregaProduto.Size = new System.Drawing.Size(165, 23);
            this.cmdCarregaProduto.TabIndex = 5;
            this.cmdCarregaProduto.Text = "Carregar da Operadora";
            this.cmdCarregaProduto.ToolTip = "Carregar produtos do Layout da  Operadora";
            this.cmdCarregaProduto.Click += new System.EventHandler(this.cmdCarregaProduto_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btAdicionarTaxaParcelamento);
            this.panel2.Controls.Add(this.cmdRemoveProduto);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 502);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(809, 32);
            this.panel2.TabIndex = 2;
            // 
            // btAdicionarTaxaParcelamento
            // 
            this.btAdicionarTaxaParcelamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdicionarTaxaParcelamento.Location = new System.Drawing.Point(578, 3);
            this.btAdicionarTaxaParcelamento.Name = "btAdicionarTaxaParcelamento";
            this.btAdicionarTaxaParcelamento.Size = new System.Drawing.Size(138, 23);
            this.btAdicionarTaxaParcelamento.TabIndex = 3;
            this.btAdicionarTaxaParcelamento.Text = "Parametrização de Taxas";
            this.btAdicionarTaxaParcelamento.Click += new System.EventHandler(this.btAdicionarTaxaParcelamento_Click);
            // 
            // cmdRemoveProduto
            // 
            this.cmdRemoveProduto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoveProduto.Location = new System.Drawing.Point(722, 3);
            this.cmdRemoveProduto.Name = "cmdRemoveProduto";
            this.cmdRemoveProduto.Size = new System.Drawing.Size(75, 23);
            this.cmdRemoveProduto.TabIndex = 3;
            this.cmdRemoveProduto.Text = "Remover";
            this.cmdRemoveProduto.Click += new System.EventHandler(this.cmdRemoveProduto_Click);
            // 
            // companiesStatic
            // 
            this.companiesStatic.Dock = System.Windows.Forms.DockStyle.Top;
            this.companiesStatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.companiesStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.companiesStatic.LinkedTo = null;
            this.companiesStatic.Location = new System.Drawing.Point(0, 0);
            this.companiesStatic.Margin = new System.Windows.Forms.Padding(3);
            this.companiesStatic.Name = "companiesStatic";
            this.companiesStatic.Padding = new System.Windows.Forms.Padding(3);
            this.companiesStatic.Size = new System.Drawing.Size(809, 93);
            this.companiesStatic.TabIndex = 1;
            this.companiesStatic.Text = "Lista de Produtos do contrato";
            // 
            // tabLayouts
            // 
            this.tabLayouts.Controls.Add(this.cmdCarregaTipoExtrato);
            this.tabLayouts.Controls.Add(this.panel1);
            this.tabLayouts.Controls.Add(this.staticText3);
            this.tabLayouts.Controls.Add(this.grdTipoDeExtrato);
            this.tabLayouts.Name = "tabLayouts";
            this.tabLayouts.Size = new System.Drawing.Size(814, 536);
            this.tabLayouts.TabPageWidth = 110;
            this.tabLayouts.Text = "Tipos De Extrato";
            // 
            // cmdCarregaTipoExtrato
            // 
            this.cmdCarregaTipoExtrato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCarregaTipoExtrato.Location = new System.Drawing.Point(637, 3);
            this.cmdCarregaTipoExtrato.Name = "cmdCarregaTipoExtrato";
            this.cmdCarregaTipoExtrato.Size = new System.Drawing.Size(165, 23);
            this.cmdCarregaTipoExtrato.TabIndex = 6;
            this.cmdCarregaTipoExtrato.Text = "Carregar da Operadora";
            this.cmdCarregaTipoExtrato.ToolTip = "Carregar Tipos de Extrato do Layout da Operadora";
            this.cmdCarregaTipoExtrato.Click += new System.EventHandler(this.cmdCarregaTipoExtrato_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 504);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 32);
            this.panel1.TabIndex = 4;
            // 
            // staticText3
            // 
            this.staticText3.Dock = System.Windows.Forms.DockStyle.Top;
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = null;
            this.staticText3.Location = new System.Drawing.Point(0, 0);
            this.staticText3.Margin = new System.Windows.Forms.Padding(3);
            this.staticText3.Name = "staticText3";
            this.staticText3.Padding = new System.Windows.Forms.Padding(3);
            this.staticText3.Size = new System.Drawing.Size(814, 26);
            this.staticText3.TabIndex = 2;
            this.staticText3.Text = "Lista de Tipos de Extrato do Contrato";
            // 
            // grdTipoDeExtrato
            // 
            this.grdTipoDeExtrato.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTipoDeExtrato.DontSavePosition = false;
            this.grdTipoDeExtrato.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdTipoDeExtrato.Location = new System.Drawing.Point(0, 33);
            this.grdTipoDeExtrato.MainView = this.ViewTipoDeExtrato;
            this.grdTipoDeExtrato.Name = "grdTipoDeExtrato";
            this.grdTipoDeExtrato.Size = new System.Drawing.Size(814, 465);
            this.grdTipoDeExtrato.TabIndex = 1;
            this.grdTipoDeExtrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewTipoDeExtrato});
            // 
            // ViewTipoDeExtrato
            // 
            this.ViewTipoDeExtrato.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewTipoDeExtrato.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewTipoDeExtrato.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewTipoDeExtrato.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewTipoDeExtrato.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewTipoDeExtrato.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewTipoDeExtrato.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewTipoDeExtrato.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewTipoDeExtrato.GridControl = this.grdTipoDeExtrato;
            this.ViewTipoDeExtrato.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewTipoDeExtrato.Name = "ViewTipoDeExtrato";
            this.ViewTipoDeExtrato.OptionsView.ColumnAutoWidth = false;
            this.ViewTipoDeExtrato.OptionsView.ShowGroupPanel = false;
            // 
            // tabPontosDeVenda
            // 
            this.tabPontosDeVenda.Controls.Add(this.panel3);
            this.tabPontosDeVenda.Controls.Add(this.staticText4);
            this.tabPontosDeVenda.Controls.Add(this.grdPontoDeVenda);
            this.tabPontosDeVenda.Name = "tabPontosDeVenda";
            this.tabPontosDeVenda.Size = new System.Drawing.Size(814, 536);
            this.tabPontosDeVenda.TabPageWidth = 110;
            this.tabPontosDeVenda.Text = "Pontos de Venda";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdRemoverPv);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 504);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(814, 32);
            this.panel3.TabIndex = 4;
            // 
            // cmdRemoverPv
            // 
            this.cmdRemoverPv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoverPv.Location = new System.Drawing.Point(726, 3);
            this.cmdRemoverPv.Name = "cmdRemoverPv";
            this.cmdRemoverPv.Size = new System.Drawing.Size(75, 23);
            this.cmdRemoverPv.TabIndex = 3;
            this.cmdRemoverPv.Text = "Remover";
            this.cmdRemoverPv.Click += new System.EventHandler(this.cmdRemoverPv_Click);
            // 
            // staticText4
            // 
            this.staticText4.Dock = System.Windows.Forms.DockStyle.Top;
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = null;
            this.staticText4.Location = new System.Drawing.Point(0, 0);
            this.staticText4.Margin = new System.Windows.Forms.Padding(3);
            this.staticText4.Name = "staticText4";
            this.staticText4.Padding = new System.Windows.Forms.Padding(3);
            this.staticText4.Size = new System.Drawing.Size(814, 26);
            this.staticText4.TabIndex = 3;
            this.staticText4.Text = "Lista de Pontos de Vendas do Contrato";
            // 
            // grdPontoDeVenda
            // 
            this.grdPontoDeVenda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPontoDeVenda.DontSavePosition = false;
            this.grdPontoDeVenda.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdPontoDeVenda.Location = new System.Drawing.Point(0, 32);
            this.grdPontoDeVenda.MainView = this.ViewPontoDeVenda;
            this.grdPontoDeVenda.Name = "grdPontoDeVenda";
            this.grdPontoDeVenda.Size = new System.Drawing.Size(814, 466);
            this.grdPontoDeVenda.TabIndex = 1;
            this.grdPontoDeVenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewPontoDeVenda});
            // 
            // ViewPontoDeVenda
            // 
            this.ViewPontoDeVenda.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewPontoDeVenda.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewPontoDeVenda.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewPontoDeVenda.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewPontoDeVenda.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewPontoDeVenda.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewPontoDeVenda.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewPontoDeVenda.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewPontoDeVenda.GridControl = this.grdPontoDeVenda;
            this.ViewPontoDeVenda.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewPontoDeVenda.Name = "ViewPontoDeVenda";
            this.ViewPontoDeVenda.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.ViewPontoDeVenda.OptionsView.ColumnAutoWidth = false;
            this.ViewPontoDeVenda.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ViewPontoDeVenda.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(10, 605);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(90, 605);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // gridView1
            // 
            this.gridView1.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView1.Name = "gridView1";
            // 
            // cmdReplicar
            // 
            this.cmdReplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReplicar.Location = new System.Drawing.Point(692, 605);
            this.cmdReplicar.Name = "cmdReplicar";
            this.cmdReplicar.Size = new System.Drawing.Size(123, 23);
            this.cmdReplicar.TabIndex = 1;
            this.cmdReplicar.Text = "Replicar Configurações";
            this.cmdReplicar.ToolTip = "Replicar as configurações do contrato para outros contatos";
            this.cmdReplicar.Click += new System.EventHandler(this.cmdReplicar_Click_1);
            // 
            // cmdLog
            // 
            this.cmdLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLog.Location = new System.Drawing.Point(168, 605);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new System.Drawing.Size(75, 23);
            this.cmdLog.TabIndex = 117;
            this.cmdLog.Text = "Log";
            // 
            // ContratoDeCartaoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 635);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cmdReplicar);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tblContract);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "ContratoDeCartaoForm";
            this.Text = "Cadastro de Contrato de Cartão";
            this.Shown += new System.EventHandler(this.ContratoDeCartaoForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.codigoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblContract)).EndInit();
            this.tblContract.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            this.tabGeral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrigemNumeroDoComprovante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormaDePagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCartao.Properties)).EndInit();
            this.gbContabilizacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbCentroDeCustos5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCentroDeCustos4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCentroDeCustos3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCentroDeCustos2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaCompensacaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAluguelEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAjusteCreditoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAjusteDebitoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAntecipacaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaCancelamentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaComissaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCentroDeCustos1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaProvisaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaComissaoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaCompensacaoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAluguelNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAjusteCreditoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAjusteDebitoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaProvisaoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaBancoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaCancelamentoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaAntecipacaoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IdentificarComprovantePorCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.origemContaCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.matrizCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoLojaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variacaoParaConciliacaoManualEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDoContratoEdit.Properties)).EndInit();
            this.tabWebService.ResumeLayout(false);
            this.gbWebService.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLayoutWebService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsSenhaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsUsuarioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsUrlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsChaveAutorizacaoEncryptedDataEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsChaveAutorizacaoRawDataEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsChaveDeAutorizacaoEdit.Properties)).EndInit();
            this.tabConfiguracao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accountDeterminationTabControl)).EndInit();
            this.accountDeterminationTabControl.ResumeLayout(false);
            this.tabProdutos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProdutos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProdutos)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabLayouts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTipoDeExtrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTipoDeExtrato)).EndInit();
            this.tabPontosDeVenda.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPontoDeVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPontoDeVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
