/*
 * Shows the branches of a payment bank contract in an editable grid and writes the edits back into
 * that contract. The constructor keeps the contract and the parameter, builds the grid columns
 * with their selection lists and binds a BindingList over the contract's Filiais. Selection
 * callbacks write the picked branch or account into the focused row, and any cell edit or deletion
 * moves the form to update mode. Ok then asks for confirmation, copies the grid rows into a new
 * list on the contract, keeps only rows with a code and a name, rebinds the grid and switches to
 * OK mode; a second Ok closes the form with DialogResult.OK.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using FiliaisDoContratoDePagamento = MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;



namespace MeldeVel.UI.Pagamentos
{
    public partial class FormFiliaisDoContratoDePagamento : Obberel.UI.Form
    {
        /// <summary>
        /// Contract being edited; its Filiais list is bound to the grid and is replaced on save.
        /// </summary>
        private readonly ContratoBancarioDePagamento _contratoBancarioDePagamento;
        /// <summary>
        /// Only NaoUtilizarFuncionalidadeBoletosSap is read from it, and only to decide which grid
        /// columns stay.
        /// </summary>
        private readonly Parametro _parametroSelecionado;

        #region Construtor

        public FormFiliaisDoContratoDePagamento(ContratoBancarioDePagamento contratoBancarioDePagamento, Parametro parametroSelecionado)
        {
            // Must run first, because PreparaTela uses viewFiliais and grdFiliais, which are only
            // created here.
            InitializeComponent();
            _contratoBancarioDePagamento = contratoBancarioDePagamento;
            _parametroSelecionado = parametroSelecionado;
            PreparaTela();
        }

        #endregion

        #region Preparar Tela

        private void PreparaTela()
        {
            // FormataGridViewFiliais looks up columns by field name, so those columns must exist
            // before it attaches lists and removes columns; the data is bound afterwards.
            FormataGridViewFiliais();
            PreencherControles();
        }

        private void PreencherControles()
        {
            txtContrato.EditValue = _contratoBancarioDePagamento.Codigo;
            txtContratoDescricao.EditValue = _contratoBancarioDePagamento.Descricao;

            // Also called after saving, so the old binding is dropped before the grid is bound to
            // the contract's current list.
            grdFiliais.DataSource = null;
            // PreencherFiliais reads the rows back by casting DataSource to this exact BindingList
            // type, so changing the wrapper or element type here breaks saving.
            grdFiliais.DataSource = new BindingList<FiliaisDoContratoDePagamento.FilialDoContratoDePagamento>(_contratoBancarioDePagamento.Filiais);
            viewFiliais.RefreshData();
            viewFiliais.BestFitColumns();
            grdFiliais.RefreshDataSource();
        }

        #endregion

        #region Configuraçã da grid Filiais

        private void FormataGridViewFiliais()
        {
            // The Columns["..."] lookups below use these property names (FilialId, ContaDebito,
            // ...), so renaming a property means changing those strings too.
            viewFiliais
                .DefinirColunasCom<FiliaisDoContratoDePagamento.FilialDoContratoDePagamento>()
                .IncluirCampo(p => p.FilialId, "Código", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.FilialNome, "Nome", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.Transitoria, "Transitória", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.ContaDebito, "Conta Débito", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.ContaCredito, "Conta Crédito", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.ContaTransitoria, "Conta Transitória", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.ObservacaoLcm, "Observação LCM", false)
                .PermitirEdicao();

            #region Lista dos campos

            // One branch list feeds both the code column and the name column; only the field
            // searched by the parameter differs.
            var listaTodosFiliais = this.Resolve<ITodasListaDeSelecao<Filial>>();
            ListaDeSelecaoParametroFiliais parametroFilialCodigo = new ListaDeSelecaoParametroFiliais("Codigo");
            ListaDeSelecaoParametroFiliais parametroFilialNome = new ListaDeSelecaoParametroFiliais("NomeDaFilial");

            // All three account columns search the same account list by "Codigo".
            var listaTodosSbo = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();
            ListaDeSelecaoParametroSboContaContabil parametroSboContaContabilCodigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            ListaDeSelecaoParametroSboContaContabil parametroSboContaContabilNome = new ListaDeSelecaoParametroSboContaContabil("Nome");

            #region Filiais
            // Both branch columns share AposSelecionarFilial, so a pick by code or by name fills
            // FilialId and FilialNome together.
            var colunaFilialCodigo = viewFiliais.Columns["FilialId"];
            colunaFilialCodigo.CriarListaDeSelecaoPara(viewFiliais, this, listaTodosFiliais, parametroFilialCodigo, null, AposSelecionarFilial);

            var colunaFilialNome = viewFiliais.Columns["FilialNome"];
            colunaFilialNome.CriarListaDeSelecaoPara(viewFiliais, this, listaTodosFiliais, parametroFilialNome, null, AposSelecionarFilial);
            #endregion

            #region Contas Contábeis
            // Each account column has its own callback, and each callback writes only its own
            // field.
            var colunContaContabilDebito = viewFiliais.Columns["ContaDebito"];
            colunContaContabilDebito.CriarListaDeSelecaoPara<ContaContabilDoSap>(viewFiliais, this, listaTodosSbo, parametroSboContaContabilCodigo, null, AposSelecionarContaDebito);

            var colunContaContabilCredito = viewFiliais.Columns["ContaCredito"];
            colunContaContabilCredito.CriarListaDeSelecaoPara<ContaContabilDoSap>(viewFiliais, this, listaTodosSbo, parametroSboContaContabilCodigo, null, AposSelecionarContaCredito);

            var colunaContaContabilTransitoria = viewFiliais.Columns["ContaTransitoria"];
            colunaContaContabilTransitoria.CriarListaDeSelecaoPara<ContaContabilDoSap>(viewFiliais, this, listaTodosSbo, parametroSboContaContabilCodigo, null, AposSelecionarContaTransitoria);
            #endregion 
            #endregion

            #region Colunas boleto SAP

            // ObservacaoLcm gets a button that opens the template editor; this is set before the
            // column may be removed below.
            var coluna = viewFiliais.Columns["ObservacaoLcm"];
            coluna.ComSetaLaranja(SetaLaranjaParaBoleto, false);

            // Resulting columns: flag false keeps only Código and Nome; flag true with
            // AgrupaBaixaTipoPag keeps Transitória, Conta Transitória and Observação LCM; flag
            // true without it keeps Transitória, Conta Débito, Conta Crédito and Observação LCM.
            if (!_parametroSelecionado.NaoUtilizarFuncionalidadeBoletosSap)
            {
                RemoverColuna(viewFiliais, viewFiliais.Columns["Transitoria"]);
                RemoverColuna(viewFiliais, viewFiliais.Columns["ContaDebito"]);
                RemoverColuna(viewFiliais, viewFiliais.Columns["ContaCredito"]);
                RemoverColuna(viewFiliais, viewFiliais.Columns["ObservacaoLcm"]);
                RemoverColuna(viewFiliais, viewFiliais.Columns["ContaTransitoria"]);
            }
            else
            {
                if (_contratoBancarioDePagamento.AgrupaBaixaTipoPag)
                {
                    RemoverColuna(viewFiliais, viewFiliais.Columns["ContaDebito"]);
                    RemoverColuna(viewFiliais, viewFiliais.Columns["ContaCredito"]);
                }
                else
                {
                    RemoverColuna(viewFiliais, viewFiliais.Columns["ContaTransitoria"]);
                }
            }

            #endregion
            #region Menu da Grid
            // Deleting a row counts as a change, the same as editing a cell.
            viewFiliais.IncluirMenuDeExclusao(delegate { AtualizarModoParaUpdate(); });

            #endregion

            #region Eventos

            viewFiliais.CellValueChanged += delegate { AtualizarModoParaUpdate(); };

            #endregion
        }

        /// <summary>
        /// Removes the column from the view only; the property stays on the bound objects and keeps
        /// its value.
        /// </summary>
        private void RemoverColuna(GridView grid, GridColumn colunaRemover)
        {
            grid.Columns.Remove(colunaRemover);
        }

        /// <summary>
        /// Works only on the focused row; when no branch row is focused, nothing opens. The cell's
        /// current text is the starting template, and it is replaced only when the dialog ends with
        /// OK.
        /// </summary>
        private void SetaLaranjaParaBoleto(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (viewFiliais.GetRow(viewFiliais.FocusedRowHandle) is not FiliaisDoContratoDePagamento.FilialDoContratoDePagamento registro) return;

            var texto = sender as DevExpress.XtraEditors.ButtonEdit;
            var template = (texto.EditValue ?? string.Empty).ToString();

            var formTemplateMensagemBoleto = new HistoricoFilialForm(template);
            formTemplateMensagemBoleto.ShowDialog(this);

            if (formTemplateMensagemBoleto.DialogResult != DialogResult.OK) return;

            if (texto != null)
            {
                texto.EditValue = formTemplateMensagemBoleto.Template;
            }
        }

        /// <summary>
        /// Add mode is left as it is; in any other mode the Ok button moves to update mode, so the
        /// next Ok click asks to save instead of closing.
        /// </summary>
        private void AtualizarModoParaUpdate()
        {
            if (FormMode != Obberel.UI.BoFormMode.fm_ADD_MODE) UpdateFormMode(cmdOk, Obberel.UI.BoFormMode.fm_UPDATE_MODE);

        }


        #endregion

        #region Eventos da grid Filiais
        /// <summary>
        /// A null selection is ignored. With no focused row, a new row is added straight to the
        /// contract's Filiais so the picked branch is not lost.
        /// </summary>
        private void AposSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
        {
            try
            {
                if (filialArg.ObjetoSelecionado == null) return;

                var filialDoConrato = (FiliaisDoContratoDePagamento.FilialDoContratoDePagamento)viewFiliais.GetFocusedRow();
                if (filialDoConrato == null)
                {
                    filialDoConrato = new FiliaisDoContratoDePagamento.FilialDoContratoDePagamento();
                    _contratoBancarioDePagamento.Filiais.Add(filialDoConrato);
                }
                // The name comes from NomeDaEmpresa, while the name column's list searches on
                // NomeDaFilial.
                filialDoConrato.FilialId = filialArg.ObjetoSelecionado.Codigo;
                filialDoConrato.FilialNome = filialArg.ObjetoSelecionado.NomeDaEmpresa;

                viewFiliais.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same pattern as AposSelecionarFilial, but only ContaDebito changes, to the chosen
        /// account's Codigo.
        /// </summary>
        private void AposSelecionarContaDebito(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                if (sboContaContabilArg.ObjetoSelecionado == null) return;

                var filialDoConrato = (FiliaisDoContratoDePagamento.FilialDoContratoDePagamento)viewFiliais.GetFocusedRow();
                if (filialDoConrato == null)
                {
                    filialDoConrato = new FiliaisDoContratoDePagamento.FilialDoContratoDePagamento();
                    _contratoBancarioDePagamento.Filiais.Add(filialDoConrato);
                }

                filialDoConrato.ContaDebito = sboContaContabilArg.ObjetoSelecionado.Codigo;

                viewFiliais.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same pattern; only ContaCredito changes.
        /// </summary>
        private void AposSelecionarContaCredito(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                if (sboContaContabilArg.ObjetoSelecionado == null) return;

                var filialDoConrato = (FiliaisDoContratoDePagamento.FilialDoContratoDePagamento)viewFiliais.GetFocusedRow();
                if (filialDoConrato == null)
                {
                    filialDoConrato = new FiliaisDoContratoDePagamento.FilialDoContratoDePagamento();
                    _contratoBancarioDePagamento.Filiais.Add(filialDoConrato);
                }

                filialDoConrato.ContaCredito = sboContaContabilArg.ObjetoSelecionado.Codigo;

                viewFiliais.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same pattern; only ContaTransitoria changes.
        /// </summary>
        private void AposSelecionarContaTransitoria(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                if (sboContaContabilArg.ObjetoSelecionado == null) return;

                var filialDoConrato = (FiliaisDoContratoDePagamento.FilialDoContratoDePagamento)viewFiliais.GetFocusedRow();
                if (filialDoConrato == null)
                {
                    filialDoConrato = new FiliaisDoContratoDePagamento.FilialDoContratoDePagamento();
                    _contratoBancarioDePagamento.Filiais.Add(filialDoConrato);
                }

                filialDoConrato.ContaTransitoria = sboContaContabilArg.ObjetoSelecionado.Codigo;

                viewFiliais.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #endregion
        #region Eventos

        /// <summary>
        /// Closes without calling PreencherFiliais, so the filtering and OK-mode step of the save
        /// path is skipped.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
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
        /// Two clicks are needed: from update mode the first click saves and switches to OK mode
        /// with the form still open; the next click, in OK mode, closes with DialogResult.OK.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormMode == Obberel.UI.BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                // Answering No keeps the grid rows and the form mode as they are.
                if (MessageBox("Deseja salvar as filiais do contrato", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                PreencherFiliais();

                    // Reached only if PreencherFiliais did not throw; on an exception the mode
                    // stays and the error is shown.
                    UpdateFormMode(cmdOk, Obberel.UI.BoFormMode.fm_OK_MODE);
                
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Order matters: replace the contract's list, filter it, then rebind, so the grid shows
        /// only the rows that were kept.
        /// </summary>
        private void PreencherFiliais()
        {
            var novaListaDeFiliais = new List<FiliaisDoContratoDePagamento.FilialDoContratoDePagamento>();

            // Relies on PreencherControles having bound exactly this BindingList type.
            var bindingList = grdFiliais.DataSource as BindingList<FiliaisDoContratoDePagamento.FilialDoContratoDePagamento>;

            // Copying into a new list detaches the contract from the grid's binding, so the grid is
            // bound again to the saved list afterwards.
            novaListaDeFiliais.AddRange(bindingList.ToList());

            _contratoBancarioDePagamento.Filiais = novaListaDeFiliais;

            // Filters the list just assigned to the contract, not the grid's BindingList.
            RemoverLinhasInvalidas();

            // Rebinds the grid to the filtered list, so invalid rows disappear from the screen
            // too.
            PreencherControles();
        }

        /// <summary>
        /// Keeps rows in order when FilialId &gt; 0 and FilialNome is not empty. A blank new row
        /// (FilialId 0) is dropped, and so is a row with FilialId 12 but an empty name. Account
        /// fields are not checked.
        /// </summary>
        private void RemoverLinhasInvalidas()
        {
            var listaComFiliaisValidas = new List<FiliaisDoContratoDePagamento.FilialDoContratoDePagamento>();
            foreach (var filial in _contratoBancarioDePagamento.Filiais)
            {
                if (filial.FilialId > 0 && !string.IsNullOrEmpty(filial.FilialNome))
                    listaComFiliaisValidas.Add(filial);
            }

            _contratoBancarioDePagamento.Filiais = listaComFiliaisValidas;
        }
        #endregion
    }
}
