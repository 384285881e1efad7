using System;
using System.Collections.Generic;
using System.Linq;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public class FormContratoBancarioIdentificacaoClienteNoBanco : Form
    {
        private readonly ContratoBancario _contratoBancario;

        public FormContratoBancarioIdentificacaoClienteNoBanco(ContratoBancario contratoBancario)
        {
            _contratoBancario = contratoBancario;
            InitializeComponent();
            FormatarControles();
            PreencherControles();
        }

        private void FormatarControles()
        {
            FormatarGrid();
            CriarListaDeSelecaoParaParceiroDeNegocio();
        }

        private void CriarListaDeSelecaoParaParceiroDeNegocio()
        {
            var columnCodigo = viewCustomerIdBank.Columns["ParceiroCodigo"];
            var columnNomeDoCliente = viewCustomerIdBank.Columns["NomeDoCliente"];
            var todasListaDeSelecaoDeParceiro = this.Resolve<MeldeVel.Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<MeldeVel.Dominio.Parceiros.Parceiro>>();
            var parametroCodigoParaBuscaParceiro = new MeldeVel.UI.Sbo.ListaDeSelecaoParametroParceiro("Codigo");
            var parametroNomeParaBuscaParceiro = new MeldeVel.UI.Sbo.ListaDeSelecaoParametroParceiro("RazaoSocial");

            columnCodigo.CriarListaDeSelecaoPara(viewCustomerIdBank, this, todasListaDeSelecaoDeParceiro, parametroCodigoParaBuscaParceiro, AntesDeSelecionarParceiro, AposSelecionarParceiro);
            columnNomeDoCliente.CriarListaDeSelecaoPara(viewCustomerIdBank, this, todasListaDeSelecaoDeParceiro, parametroNomeParaBuscaParceiro, AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, MeldeVel.Dominio.Comum.ListaDeSelecao.ListaDeSelecaoEventArg<MeldeVel.Dominio.Parceiros.Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado == null) return;
                var linhaSelecionada = viewCustomerIdBank.FocusedRowHandle;
                var contratoBancarioIdentificacaoClienteNoBanco = viewCustomerIdBank.GetFocusedRow()
                    as ContratoBancarioIdentificacaoClienteNoBanco;
                if (contratoBancarioIdentificacaoClienteNoBanco == null)
                {
                    contratoBancarioIdentificacaoClienteNoBanco = new ContratoBancarioIdentificacaoClienteNoBanco();
                    var list = (List<ContratoBancarioIdentificacaoClienteNoBanco>)viewCustomerIdBank.DataSource;
                    list.Add(contratoBancarioIdentificacaoClienteNoBanco);
                    linhaSelecionada = list.Count - 1;
                }
                contratoBancarioIdentificacaoClienteNoBanco.ParceiroCodigo = parceiroArg.ObjetoSelecionado.Codigo;
                contratoBancarioIdentificacaoClienteNoBanco.NomeDoCliente = parceiroArg.ObjetoSelecionado.RazaoSocial;
                contratoBancarioIdentificacaoClienteNoBanco.Uf = parceiroArg.ObjetoSelecionado.EstadoUf;
                viewCustomerIdBank.RefreshData();
                viewCustomerIdBank.FocusedRowHandle = linhaSelecionada;
                AtualizarModoParaUpdate();
            }
            catch (Exception e)
            {
                this.ShowMessageError(e);
            }
        }

        private void AntesDeSelecionarParceiro(object arg1, MeldeVel.Dominio.Comum.ListaDeSelecao.ListaDeSelecaoEventArg<MeldeVel.Dominio.Parceiros.Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado == null) return;
                if (_contratoBancario.EmpresaLocal == null)
                {
                    parceiroArg.PararExecucao = true;
                    throw new Exception("Empresa não informada no contrato");
                }
                parceiroArg.BancoDeDados = _contratoBancario.EmpresaLocal.BancoDeDados;
                var novoParceiro = new MeldeVel.Dominio.Parceiros.Parceiro()
                {
                    TipoDeParceiro = MeldeVel.Dominio.Parceiros.TipoDeParceiro.CunstomerAndVendor
                };
                parceiroArg.CondicaoLista = new List<MeldeVel.Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao>()
                {
                    new ()
                    {
                        Operacao = MeldeVel.Dominio.Comum.ListaDeSelecao.CondicaoOperacaoEnum.IgualA,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = novoParceiro.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception e)
            {
                this.ShowMessageError(e);
            }
        }

        private void FormatarGrid()
        {
            viewCustomerIdBank.DefinirColunasCom<ContratoBancarioIdentificacaoClienteNoBanco>()
                .IncluirCampo(p => p.ParceiroCodigo, "Código do Parceiro de Negócios")
                .PermitirEdicao()
                .IncluirCampo(p => p.NomeDoCliente, "Nome do Parceiro de Negócios")
                .PermitirEdicao()
                .IncluirCampo(p => p.Uf, "UF")
                .IncluirCampo(p => p.ClienteNaEmpresa, "Código de Cliente na Empresa")
                .PermitirEdicao()
                .IncluirCampo(p => p.ClienteNoBanco, "Código de Cliente no Banco")
                .PermitirEdicao()
                .IncluirCampo(p => p.DataDeInclusao, "Data da Inclusão")
                .PermitirEdicao()
                .IncluirCampo(p => p.Excluido, "Excluído")
                .PermitirEdicao()
                .IncluirCampo(p => p.DataDeExclusao, "Data da Exclusão")
                .PermitirEdicao();

            var dataDeInclusaoColumn = viewCustomerIdBank.Columns["DataDeInclusao"];
            dataDeInclusaoColumn.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit
            {
                NullDate = DateTime.MinValue,
                NullValuePrompt = string.Empty,
                NullText = string.Empty,
                NullValuePromptShowForEmptyValue = false
            };
            viewCustomerIdBank.Columns["ParceiroCodigo"].SetLinkedButton(BoLinkedObject.lf_BusinessPartner);
            var dataDeExclusaoColumn = viewCustomerIdBank.Columns["DataDeExclusao"];
            dataDeExclusaoColumn.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit
            {
                NullDate = DateTime.MinValue,
                NullValuePrompt = string.Empty,
                NullText = string.Empty,
                NullValuePromptShowForEmptyValue = false
            };

            viewCustomerIdBank.SetAllEditable();
            viewCustomerIdBank.IncluirMenuDeExclusao(delegate { AtualizarModoParaUpdate(); });
            viewCustomerIdBank.CellValueChanged += ViewCustomerIdBank_CellValueChanged;
            viewCustomerIdBank.CreateMenuExport();
        }

        private void ViewCustomerIdBank_CellValueChanged(object? sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                AtualizarModoParaUpdate();

                if (viewCustomerIdBank.GetRow(e.RowHandle) is ContratoBancarioIdentificacaoClienteNoBanco) return;

                var valueEdit = (sender as GridView)?.ActiveEditor;
                if (valueEdit?.EditValue is null) return;
                //Cria uma nova linha na grid
                var novoContratoBancarioIdentificacaoClienteNoBanco = new ContratoBancarioIdentificacaoClienteNoBanco();
                var list = (List<ContratoBancarioIdentificacaoClienteNoBanco>)grdCustomerIdBank.DataSource;
                list.Add(novoContratoBancarioIdentificacaoClienteNoBanco);
                //Copia o valor digitado para a propriedade
                var property = novoContratoBancarioIdentificacaoClienteNoBanco.GetType().GetProperty(e.Column.FieldName);
                if (property == null) return;
                property.SetPropertyValue(novoContratoBancarioIdentificacaoClienteNoBanco, valueEdit.EditValue);
                viewCustomerIdBank.RefreshData();
                viewCustomerIdBank.FocusedRowHandle = list.Count - 1;
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void AtualizarModoParaUpdate()
        {
            if (FormMode != BoFormMode.fm_Add_Mode) UpdateFormMode(cmdOk, BoFormMode.fm_Update_Mode);
        }

        private void PreencherControles()
        {
            txtContract.EditValue = _contratoBancario.Codigo;
            txtContractDescription.EditValue = _contratoBancario.Descricao;
            grdCustomerIdBank.DataSource = _contratoBancario.IdentificacoesClienteNoBanco;
            viewCustomerIdBank.BestFitColumns();
            if (_contratoBancario.IdentificacoesClienteNoBanco.Any()) return;
            UpdateFormMode(cmdOk, BoFormMode.fm_Add_Mode);
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                RemoverLinhasInvalidas();
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void RemoverLinhasInvalidas()
        {
            var identificacoesClienteNoBanco = _contratoBancario.IdentificacoesClienteNoBanco
                .Where(x => !string.IsNullOrEmpty(x.ParceiroCodigo) && !string.IsNullOrEmpty(x.NomeDoCliente)).ToList();
            _contratoBancario.IdentificacoesClienteNoBanco = identificacoesClienteNoBanco;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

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
            this.cmdOk = new Obberel.UI.Button();
            this.staticText3 = new Obberel.UI.StaticText();
            this.txtContract = new Obberel.UI.EditText();
            this.txtContractDescription = new Obberel.UI.EditText();
            this.cmdCancel = new Obberel.UI.Button();
            this.grdCustomerIdBank = new Obberel.UI.DataGrid();
            this.viewCustomerIdBank = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomerIdBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCustomerIdBank)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(6, 406);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // staticText3
            // 
            this.staticText3.LinkedTo = this.txtContract;
            this.staticText3.Location = new System.Drawing.Point(11, 12);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(54, 17);
            this.staticText3.TabIndex = 13;
            this.staticText3.Text = "Contrato";
            // 
            // txtContract
            // 
            this.txtContract.DataSourceInformation = null;
            this.txtContract.Enabled = false;
            this.txtContract.Location = new System.Drawing.Point(65, 12);
            this.txtContract.Name = "txtContract";
            this.txtContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContract.Properties.Appearance.Options.UseFont = true;
            this.txtContract.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContract.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContract.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtContract.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContract.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContract.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContract.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContract.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtContract.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContract.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContract.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContract.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContract.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtContract.Properties.AutoHeight = false;
            this.txtContract.Properties.DisplayFormat.FormatString = "f0";
            this.txtContract.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtContract.Properties.EditFormat.FormatString = "f0";
            this.txtContract.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtContract.Size = new System.Drawing.Size(100, 17);
            this.txtContract.TabIndex = 14;
            // 
            // txtContractDescription
            // 
            this.txtContractDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContractDescription.DataSourceInformation = null;
            this.txtContractDescription.Enabled = false;
            this.txtContractDescription.Location = new System.Drawing.Point(171, 12);
            this.txtContractDescription.Name = "txtContractDescription";
            this.txtContractDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContractDescription.Properties.Appearance.Options.UseFont = true;
            this.txtContractDescription.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContractDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContractDescription.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContractDescription.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContractDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContractDescription.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContractDescription.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContractDescription.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContractDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContractDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContractDescription.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContractDescription.Properties.AutoHeight = false;
            this.txtContractDescription.Properties.DisplayFormat.FormatString = "f0";
            this.txtContractDescription.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtContractDescription.Properties.EditFormat.FormatString = "f0";
            this.txtContractDescription.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtContractDescription.Size = new System.Drawing.Size(541, 17);
            this.txtContractDescription.TabIndex = 14;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(87, 406);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // grdCustomerIdBank
            // 
            this.grdCustomerIdBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCustomerIdBank.DontSavePosition = false;
            this.grdCustomerIdBank.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdCustomerIdBank.Location = new System.Drawing.Point(14, 47);
            this.grdCustomerIdBank.MainView = this.viewCustomerIdBank;
            this.grdCustomerIdBank.Name = "grdCustomerIdBank";
            this.grdCustomerIdBank.Size = new System.Drawing.Size(776, 341);
            this.grdCustomerIdBank.TabIndex = 15;
            this.grdCustomerIdBank.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewCustomerIdBank});
            // 
            // viewCustomerIdBank
            // 
            this.viewCustomerIdBank.GridControl = this.grdCustomerIdBank;
            this.viewCustomerIdBank.Name = "viewCustomerIdBank";
            this.viewCustomerIdBank.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewCustomerIdBank.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewCustomerIdBank.OptionsView.ColumnAutoWidth = false;
            this.viewCustomerIdBank.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewCustomerIdBank.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.CheckedList;
            this.viewCustomerIdBank.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.viewCustomerIdBank.OptionsFilter.UseNewCustomFilterDialog = true;
            this.viewCustomerIdBank.OptionsFind.AlwaysVisible = true;
            this.viewCustomerIdBank.OptionsView.ShowGroupPanel = false;
            // 
            // FormContratoBancarioIdentificacaoClienteNoBanco
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 434);
            this.Controls.Add(this.grdCustomerIdBank);
            this.Controls.Add(this.txtContractDescription);
            this.Controls.Add(this.txtContract);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Name = "FormContratoBancarioIdentificacaoClienteNoBanco";
            this.Text = "Identificação de Cliente no Banco";
            ((System.ComponentModel.ISupportInitialize)(this.txtContract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomerIdBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCustomerIdBank)).EndInit();
            this.ResumeLayout(false);

        }

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditText txtContract;
        private Obberel.UI.EditText txtContractDescription;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.DataGrid grdCustomerIdBank;
        private GridView viewCustomerIdBank;
        private System.ComponentModel.IContainer components = null;
    }
}
