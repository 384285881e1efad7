/*
 * Lists every bank contract in a grid and lets the user add, edit, duplicate, remove and audit
 * them. Data comes from the contract service into _contratosBancarios, which PreencherControles
 * rebinds to the grid after each change that succeeds. Add, edit and duplicate open
 * FormContratoBancario as a modal dialog, and the list is reloaded only when it returns OK. The
 * constructor runs its steps in a fixed order: access check, lookup data, designer controls,
 * column setup, then the first load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.LogsCadastro;
using Obberel.UI;
using Form = Obberel.UI.Form;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;


namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioLista : Form
    {
        /// <summary>
        /// Used to list, create, duplicate and remove contracts.
        /// </summary>
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        /// <summary>
        /// Its BancoDeDados value becomes the Ambiente of the log filter.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Loaded once in the constructor for the Empresa combo column, so companies added later
        /// show only after the form is reopened.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocal;
        private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidadesBoleto;
        /// <summary>
        /// Replaced on every PreencherControles call; its Count gives the last row handle used to
        /// place focus after a reload.
        /// </summary>
        private List<ContratoBancario> _contratosBancarios;
        private readonly IPermissao _permissao;

        public FormContratoBancarioLista(IServicoDeContratoBancario servicoDeContratoBancario,
            ITodasAsEmpresaLocal todasAsEmpresaLocal,
            IBancoDeDadosAddon bancoDeDadosAddon)
        {
            _permissao = this.Resolve<IPermissao>();
            // The access check comes before any data is loaded, so an exception thrown here stops
            // construction before the service is queried.
            _permissao.TemPermisssao(Seguranca.CobrancaContrato, TipoDePermissaoEnum.Acessar);

            this._servicoDeContratoBancario = servicoDeContratoBancario;
            this._bancoDeDadosAddon = bancoDeDadosAddon;
            // Both lookup lists must be filled before FormatarControles, because the combo columns
            // bind to them.
            _empresasLocal = todasAsEmpresaLocal.ObterTodas();
            _modalidadesBoleto = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ModalidadeDeBoletoEnum>().ToList();

            // viewContrato exists only after InitializeComponent, so column setup and the first
            // load must follow it.
            InitializeComponent();
            grdContrato.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            FormatarControles();
            PreencherControles();

            // The designer attaches no Click handler to cmdLog, so it is attached here; attaching
            // it in both places would open the log twice.
            this.cmdLog.Click += new System.EventHandler(this.cmdLog_Click);
        }

        /// <summary>
        /// Same flow as cmdLog_Click: reject a missing focus, then open the log for the focused
        /// contract.
        /// </summary>
        private void mnuViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row has focus, for example on an empty grid.
                if (viewContrato.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
                var contrato = (ContratoBancario)viewContrato.GetRow(viewContrato.FocusedRowHandle);
                if (contrato == null) return;
                VisualizarLog(contrato);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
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
                ShowMessageError(ex);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each action checks its own permission first, so a refusal raised here reaches
                // the catch before any change is made.
                _permissao.TemPermisssao(Seguranca.CobrancaContratoNovo, TipoDePermissaoEnum.Acessar);

                var contrato = _servicoDeContratoBancario.NovoContrato();
                var form = new FormContratoBancario(contrato, BoFormMode.AddMode);
                var result = form.ShowDialog(this);
                if (result != DialogResult.OK) return;
                PreencherControles();
                // Focuses the last row, which is the new contract only if ObterTodos lists it
                // last. With 5 contracts the focus moves to handle 4.
                viewContrato.FocusedRowHandle = _contratosBancarios.Count - 1;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaContratoAlterar, TipoDePermissaoEnum.Acessar);

                if (viewContrato.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
                // The handle is saved before the dialog because the reload rebinds the grid. Focus
                // is restored by position, so it lands on the same contract only if the order is
                // unchanged.
                var focusedRowHandle = viewContrato.FocusedRowHandle;
                var contrato = (ContratoBancario)viewContrato.GetRow(focusedRowHandle);
                if (contrato == null) return;
                var form = new FormContratoBancario(contrato, BoFormMode.UpdateMode);
                var result = form.ShowDialog(this);
                if (result != DialogResult.OK) return;
                PreencherControles();
                viewContrato.FocusedRowHandle = focusedRowHandle;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaContratoRemover, TipoDePermissaoEnum.Acessar);

                // Removal works on the multi-row selection, not only on the focused row.
                if (viewContrato.SelectedRowsCount == 0) throw new Exception("Não há conrtratos selecionados");

                var result = MessageBox("Deseja excluir permanentimente os itens selecionados?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) return;

                // Contracts are gathered as objects before any removal. If one Remover call
                // throws, earlier removals stay done, the reload is skipped and the error is
                // shown.
                var contratosSelecionados = ObterContratosSelecionados();
                contratosSelecionados.ForEach( contrato => this._servicoDeContratoBancario.Remover(contrato));

                PreencherControles();
                // After removal the focus goes to the last remaining row. An empty list gives
                // handle -1.
                viewContrato.FocusedRowHandle = _contratosBancarios.Count - 1;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The as cast skips selected handles whose row is not a ContratoBancario, so the result
        /// can be shorter than the selection.
        /// </summary>
        private List<ContratoBancario> ObterContratosSelecionados()
        {
            var rowHandles = viewContrato.GetSelectedRows();
            var contratos = new List<ContratoBancario>();
            foreach (var rowHandle in rowHandles)
            {
                var contrato = viewContrato.GetRow(rowHandle) as ContratoBancario;
                if (contrato != null) contratos.Add(contrato);
            }

            return contratos;
        }

        private void cmdDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaContratoDuplicar, TipoDePermissaoEnum.Acessar);

                if (viewContrato.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
                var contrato = (ContratoBancario)viewContrato.GetRow(viewContrato.FocusedRowHandle);
                if (contrato == null) return;

                // The copy returned by Duplicar, not the selected contract, goes to the dialog in
                // AddMode.
                contrato = _servicoDeContratoBancario.Duplicar(contrato);

                var form = new FormContratoBancario(contrato, BoFormMode.AddMode);
                var result = form.ShowDialog(this);
                if (result != DialogResult.OK) return;
                PreencherControles();
                viewContrato.FocusedRowHandle = _contratosBancarios.Count - 1;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void FormatarControles()
        {
            // Combo columns store the id but show text. EmpresaId is matched against a company's
            // Codigo, and BancoId against a bank's Id.
            viewContrato
                .DefinirColunasCom<ContratoBancario>()
                .IncluirCampo(c => c.Codigo, "Código")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.EmpresaId, "Empresa").ComoCombo(_empresasLocal, e => e.Codigo, e => $"{e.Codigo} - {e.NomeDaEmpresa}")
                .IncluirCampo(c => c.BancoId, "Banco").ComoCombo(this.Resolve<MeldeVel.Dominio.Bancos.ITodosOsBancos>().ObterTodos(), b => b.Id, b => $"{b.Codigo} - {b.Nome}")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Conta, "Conta")
                .IncluirCampo(c => c.Convenio, "Convênio")
                .IncluirCampo(c => c.ModalidadeId, "Modalidade").ComoCombo(_modalidadesBoleto, m => m.Value, m => m.Description)
                .IncluirCampo(c => c.Inativo, "Inativo").ComoBooleano();
            viewContrato.CreateMenuExport();
            // Inactive contracts are painted.
            viewContrato.CustomDrawCell += ViewContrato_CustomDrawCell;
        }

        private void PreencherControles()
        {
            // Each call fetches a fresh list from the service. BestFitColumns runs after binding
            // so that column widths fit the loaded values.
            _contratosBancarios = _servicoDeContratoBancario.ObterTodos();
            grdContrato.DataSource = _contratosBancarios;
            viewContrato.BestFitColumns();
    }

        /// <summary>
        /// Runs for each cell drawn, so every cell of an inactive contract gets the OrangeRed
        /// background.
        /// </summary>
        private void ViewContrato_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Handles that are not valid rows are ignored before GetRow is called.
                if (!viewContrato.IsValidRowHandle(e.RowHandle)) return;

                var bloqueto = viewContrato.GetRow(e.RowHandle) as ContratoBancario;
                if (bloqueto == null) return;

                if (bloqueto.Inativo)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void viewContrato_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // PerformClick goes through cmdUpdate_Click, so a double-click gets the same
                // permission check and dialog as the button.
                cmdUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewContrato.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
                var focusedRowHandle = viewContrato.FocusedRowHandle;
                var contrato = (ContratoBancario)viewContrato.GetRow(focusedRowHandle);
                if (contrato == null) return;
                VisualizarLog(contrato);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void VisualizarLog(ContratoBancario contrato)
        {
            // The log entry is identified by the fixed class name "ContratoBancario" and the
            // contract's Codigo. Origem is only the text shown to the user.
            var filtroLogCadastro = new FiltroLogCadastro
            {
                Ambiente = _bancoDeDadosAddon.BancoDeDados,
                Classe = "ContratoBancario",
                Objeto = contrato.Codigo.ToString(),
                Origem = $"Contrato de Cobrança: {contrato.Codigo} - {contrato.Descricao}"
            };
            // nameof gives the key "filtroLogCadastro", so renaming this local also changes the
            // key passed to Resolve.
            var formLogCadastroList = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>(nameof(filtroLogCadastro), filtroLogCadastro));
            formLogCadastroList.ShowDialog(this);
        }


    }
}
