/*
 * Shows a list of custody cheques that have errors in a DevExpress grid, with each cheque's error
 * log in the last column. The constructor keeps the caller's list, loads the lookup lists, then
 * defines the columns and binds the grid. The status, contract and branch lookup fields are filled
 * once in CarregarDadosAuxiliares and then read by FormatarGrid to build combo columns. The Ok
 * button closes the form.
 */
using System;
using System.Collections.Generic;
using Obberel.Framework;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Filiais;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques
{
    public partial class FormChequesCustordiaComErros : Obberel.UI.Form
    {

        /// <summary>
        /// Resolved and used only inside CarregarDadosAuxiliares, to load the contract list.
        /// </summary>
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        /// <summary>
        /// Source for the Status combo column, which pairs each enum Value with its Description.
        /// </summary>
        private List<BaseParaEnumerador<CustodiaDeChequeStatusEnum>> _statusCustodiaCheque;
        /// <summary>
        /// Source for the Contrato combo column, which matches a cheque's ContratoId against
        /// Codigo.
        /// </summary>
        private List<ContratoBancario> _listaContratos;
        private IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Holds the branches of the logged company's database and feeds the Filial combo column.
        /// </summary>
        private List<Filial> _listaDeFilial;

        /// <summary>
        /// Set once in the constructor and used as the grid's data source every time PreencherGrid
        /// runs.
        /// </summary>
        private readonly List<CustodiaDeCheque> _chequesComErro;

        private Obberel.UI.DataGrid grdChequeComErro;
        private DevExpress.XtraGrid.Views.Grid.GridView viewChequeComErro;
        private Obberel.UI.Button cmdOk;
        private System.ComponentModel.IContainer components = null;

        public FormChequesCustordiaComErros(
            List<CustodiaDeCheque> chequesComErro)
        {
            // InitializeComponent must run first because it creates the grid and view that
            // PreparaTela binds to.
            InitializeComponent();

            // The caller's list is kept by reference, not copied, so later changes by the caller
            // appear the next time the grid is rebound.
            _chequesComErro = chequesComErro;

            // The lookup lists are filled before PreparaTela, so the grid is only set up after
            // they are available.
            CarregarDadosAuxiliares();
            PreparaTela();

        }
        private void CarregarDadosAuxiliares()
        {
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            ITodosOsEnumeradores todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _statusCustodiaCheque = todosOsEnumeradores.ObterTodos<CustodiaDeChequeStatusEnum>();
            _listaContratos = _servicoDeContratoBancario.ObterTodos(false);
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            ITodasAsFiliais todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            // This needs _empresaLocalLogada, so the company must be resolved before the branches
            // are loaded.
            _listaDeFilial = todasAsFiliais.ObterTodas(_empresaLocalLogada.BancoDeDados);
        }


        private void PreparaTela()
        {
            // The view has AutoPopulateColumns off, so columns must be defined before binding or
            // the grid shows no data.
            FormatarGrid();
            PreencherGrid();
        }

        private void FormatarGrid()
        {
            // The three ComoCombo columns store ids but show text. For example, a cheque whose
            // FilialId equals a branch's Codigo shows that branch's NomeDaFilial. ValorCheque is
            // formatted with 2 decimal places and DataCheque as a date.
            viewChequeComErro
                .DefinirColunasCom<CustodiaDeCheque>()
                .IncluirCampo(c => c.NumeroCheque, "Número Cheque")
                .IncluirCampo(c => c.StatusId, "Status").ComoCombo(_statusCustodiaCheque, s => s.Value, s => s.Description)
                .IncluirCampo(c => c.ContratoId, "Contrato").ComoCombo(_listaContratos, c => c.Codigo, c => c.Descricao)
                .IncluirCampo(c => c.FilialId, "Filial").ComoCombo(_listaDeFilial, f => f.Codigo, f => f.NomeDaFilial)
                .IncluirCampo(c => c.DataCheque, "Data Cheque").ComoData()
                .IncluirCampo(c => c.NumeroBanco, "Banco")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Conta, "Conta")
                .IncluirCampo(c => c.CodigoParceiro, "Código Parceiro")
                .IncluirCampo(c => c.NomeParceiro, "Nome Parceiro")
                .IncluirCampo(c => c.ValorCheque, "Valor Cheque").ComoDecimal(2)
                .IncluirCampo(c => c.LogErro, "Erro");
            viewChequeComErro.CreateMenuExport();
        }

        private void PreencherGrid()
        {

            // Clearing first makes the grid rebind even when the same list instance is assigned
            // again.
            grdChequeComErro.DataSource = null;
            grdChequeComErro.DataSource = _chequesComErro;
        }

        private void cmdOk_Click(System.Object sender, EventArgs e)
        {
            try
            {
                // The result is Cancel even though the button is labelled Ok, so a caller that
                // checks ShowDialog for OK gets a false result.
                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();

            }
            catch (Exception ex)
            {
                // An exception thrown while closing is shown to the user instead of being passed
                // on to the caller.
                ShowMessageError(ex, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls are paired with the EndInit and ResumeLayout calls
        /// at the end, so all property changes are applied together. The grid and its view are
        /// linked to each other through MainView and GridControl, and the Ok button's Click event
        /// is wired to cmdOk_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            grdChequeComErro = new Obberel.UI.DataGrid();
            viewChequeComErro = new DevExpress.XtraGrid.Views.Grid.GridView();
            cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)grdChequeComErro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewChequeComErro).BeginInit();
            SuspendLayout();
            // 
            // grdChequeComErro
            // 
            grdChequeComErro.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            grdChequeComErro.DontSavePosition = false;
            grdChequeComErro.Font = new System.Drawing.Font("Tahoma", 7.25f);
            grdChequeComErro.Location = new System.Drawing.Point(12, 11);
            grdChequeComErro.MainView = viewChequeComErro;
            grdChequeComErro.Name = "grdChequeComErro";
            grdChequeComErro.Size = new System.Drawing.Size(695, 279);
            grdChequeComErro.TabIndex = 143;
            grdChequeComErro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewChequeComErro });
            // 
            // viewChequeComErro
            // 
            viewChequeComErro.DetailHeight = 298;
            viewChequeComErro.GridControl = grdChequeComErro;
            viewChequeComErro.Name = "viewChequeComErro";
            viewChequeComErro.OptionsBehavior.AutoPopulateColumns = false;
            viewChequeComErro.OptionsDetail.EnableMasterViewMode = false;
            viewChequeComErro.OptionsDetail.SmartDetailExpand = false;
            viewChequeComErro.OptionsView.ColumnAutoWidth = false;
            viewChequeComErro.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(12, 296);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 142;
            cmdOk.Text = "Ok";
            cmdOk.Click += new System.EventHandler(cmdOk_Click);
            // 
            // FormChequesCustordiaComErros
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(719, 330);
            Controls.Add(grdChequeComErro);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "FormChequesCustordiaComErros";
            Text = "Cheques Custordia Com Erros";
            ((System.ComponentModel.ISupportInitialize)grdChequeComErro).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewChequeComErro).EndInit();
            ResumeLayout(false);
        }
    }
}
