/*
 * Lets a user edit, bank by bank, the TED minimum, DOC maximum, default purpose,
 * multiple-occurrences type and the purpose and return-occurrence lists held in
 * ConfiguracaoDeBanco objects. The master grid's rows are those objects themselves. When focus
 * moves, the screen is written back into the bank shown until then, and the newly focused bank is
 * loaded into the header controls and both detail grids. The field _configuracaoDeBancoCorrente
 * names the shown bank, and the value handlers and load buttons compare against it and change it.
 * Any change puts the form in update mode and sets FoiEditado. Saving then flushes the focused
 * bank, sends the whole list to ServicoDeConfiguracaoDosBancos.Salvar, clears the flags and
 * returns the form to OK mode.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.DI;
using Obberel.DI.B1.Banks;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Bancos
{
	/// <summary>
	/// Screen with one row per bank on the left and that bank's TED/DOC limits, purposes and return
	/// occurrences on the right. Edits stay in memory until every bank is saved together.
	/// </summary>
	public class ConfiguracaoBancariaForm : Form
	{
        private readonly ServicoDeConfiguracaoDosBancos _servicoDeConfiguracaoDosBancos;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;
        private readonly ITodosOsTiposMultiplasOcorrencias _todosOsTiposMultiplasOcorrencias;
        private readonly ITodosOsTipoDePagamentoBanco _todosOsTipoDePagamentoBanco;
        private readonly ServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Built once in PrepararTela. Its PreencherTela copies a ConfiguracaoDeBanco into the
        /// header controls, and its PreencherPropriedades copies them back, using the conversions
        /// declared there.
        /// </summary>
        private IFormulario<ConfiguracaoDeBanco> _formularioDeConfiguracao;
        /// <summary>
        /// Null until the focus handler meets a valid row. It then holds the same object as that
        /// grid row, so writing to it changes the row that the save sends.
        /// </summary>
        private ConfiguracaoDeBanco _configuracaoDeBancoCorrente;
        /// <summary>
        /// Resolved from the container in the constructor, not passed in. It serves both the screen
        /// check and the per-click save check.
        /// </summary>
        private readonly IPermissao _permissao;

        /// <summary>
        /// Order matters here. Controls must exist before the columns and bindings are defined. The
        /// columns must be defined before the bank list is loaded and the first row is shown. The
        /// form then starts in OK mode.
        /// </summary>
        public ConfiguracaoBancariaForm(ServicoDeConfiguracaoDosBancos servicoDeConfiguracaoDosBancos, ITodosOsBancos todosOsBancos, ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto, ITodosOsTiposMultiplasOcorrencias todosOsTiposMultiplasOcorrencias, ITodosOsTipoDePagamentoBanco todosOsTipoDePagamentoBanco, ServicoDoContrato servicoDoContrato)
        {
            _servicoDeConfiguracaoDosBancos = servicoDeConfiguracaoDosBancos;
            _todosOsBancos = todosOsBancos;
            _todasAsSituacoesDoBoleto=todasAsSituacoesDoBoleto;
            _todosOsTiposMultiplasOcorrencias = todosOsTiposMultiplasOcorrencias;
            _todosOsTipoDePagamentoBanco = todosOsTipoDePagamentoBanco;
            _servicoDoContrato = servicoDoContrato;
            _permissao = this.Resolve<IPermissao>();
            // Access to the screen is checked before any control is built or any data is loaded.
            _permissao.TemPermisssao(Seguranca.PagamentoConfigBanco, TipoDePermissaoEnum.Atualizar, true);
            InitializeComponent();
            PrepararTela();
            PreencherTodosOsBancos();
            AtualizarModoParaOk();
        }

        private void PreencherTodosOsBancos()
        {
            // The grid's rows are the objects of this list itself. salvarButton_Click reads
            // DataSource back as List<ConfiguracaoDeBanco>, so the source has to be a List for the
            // save to find the banks.
            var todos = _servicoDeConfiguracaoDosBancos.ObterTodos(false);
            gridDeConfiguracao.DataSource = todos;

            // Raises the focus handler by hand so the first row fills the screen. Int32.MinValue
            // is never a valid row handle, so the handler skips its write-back branch and only
            // loads the focused row.
            viewDeConfiguracao_FocusedRowChanged(viewDeConfiguracao, new FocusedRowChangedEventArgs(Int32.MinValue, viewDeConfiguracao.FocusedRowHandle));
        }

        private void PrepararTela()
        {
            DefineEscolhasParaMultiplasOcorrencias();
            DefineEscolhasParaBancos();

            // This repository list feeds only the master grid's bank combo. The choose-from-list
            // on the code field reads the company database separately, in
            // DefineEscolhasParaBancos.
            var todosOsBancos = _todosOsBancos.ObterTodos();
            // Payment type code 4 is left out of the purpose type choices.
            var todosOsTipoDePagamento = _todosOsTipoDePagamentoBanco.ObterTodos().Where(p=>p.Codigo!=4).ToList();

            // The master grid has a single read-only column. It holds the bank code shown through
            // a combo as the bank name followed by the code in parentheses.
            viewDeConfiguracao.DefinirColunasCom<ConfiguracaoDeBanco>()
                              .IncluirCampo(c => c.CodigoDoBanco, "Nome do Campo", false)
                              .ComoCombo(todosOsBancos, c => c.Codigo, d => $"{d.Nome} ({d.Codigo})");

            // All three purpose columns can be edited. TipoDePagamento is a combo keyed by the
            // payment type Codigo and showing its Descricao.
            viewDeFinalidades.DefinirColunasCom<FinalidadeDocOuTed>()
                             .IncluirCampo(c => c.Codigo, "Código", false)
                             .PermitirEdicao<FinalidadeDocOuTed>()
                             .IncluirCampo(c => c.Descricao, "Descrição", false)
                             .PermitirEdicao<FinalidadeDocOuTed>()
                             .IncluirCampo(c => c.TipoDePagamento, "Tipo de Pagamento", false)
                             .PermitirEdicao<FinalidadeDocOuTed>()
                             .ComoCombo(todosOsTipoDePagamento, c => c.Codigo, c => c.Descricao);

            // With no bank focused yet, the occurrence columns are built with the layouts of every
            // bank. The focus handler rebuilds them for the chosen bank.
            FormatGridOcorrenciaRetorno(string.Empty);

            // Binds the header controls to the ConfiguracaoDeBanco properties. The
            // multiple-occurrences combo holds a short code that is cast to and from
            // TiposDeMultiplasOcorrencias. It falls back to 0 when nothing is selected.
            _formularioDeConfiguracao = this.DefinirControlesPara<ConfiguracaoDeBanco>()
                .Para<ConfiguracaoDeBanco, string>(c => c.CodigoDoBanco, codigoDoBancoEdit)
                .Para<ConfiguracaoDeBanco, string>(c => c.FinalidadeDocOuTed, finalidadePadraoCombo)
                .Para<ConfiguracaoDeBanco, decimal>(c => c.ValorMinimoDoTed, valorMinimoTedEdit)
                .Para<ConfiguracaoDeBanco, decimal>(c => c.ValorMaximoDoDoc, valorMaximoDocEdit)
                .Para<ConfiguracaoDeBanco, TiposDeMultiplasOcorrencias>(c => c.MultiplasOcorrencias, multiplasOcorrenciasCombo)
                .ValorParaControle(c => c.MultiplasOcorrencias.To<short>())
                .ValorParaClasse(c => (TiposDeMultiplasOcorrencias)multiplasOcorrenciasCombo.ObterCodigo<short>(0));
            valorMaximoDocEdit.EditValueChanged += valorMaximoDocEdit_EditValueChanged;

            // Adds the export menu to each of the three grids.
            viewDeFinalidades.CreateMenuExport();
            viewDeOcorrencias.CreateMenuExport();
            viewDeConfiguracao.CreateMenuExport();
#pragma warning disable
            // Deleting a row from either detail grid puts the form in update mode so the change
            // can be saved.
            viewDeOcorrencias.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());
            viewDeFinalidades.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());
#pragma warning restore
        }

        private void FormatGridOcorrenciaRetorno(string codigoDoBanco)
        {
            // The boleto situations are read again on every rebuild. Unlike the layouts, they do
            // not depend on the bank.
            var todasAsSituacoesDoBoleto = _todasAsSituacoesDoBoleto.ObterTodos();
            // Only layouts of type Retorno and Custom can be chosen for an occurrence.
            var ocorrenciasDeControle = new List<int>() { (int)EnumTipoLayoutGenerico.Retorno, (int)EnumTipoLayoutGenerico.Custom };
            // An empty or null bank code loads these layouts without a bank filter. A code limits
            // them to that bank.
            var todosLayouties = string.IsNullOrEmpty(codigoDoBanco) ? _servicoDoContrato.ObterLayouties(ocorrenciasDeControle).ToList() : _servicoDoContrato.ObterLayouties(ocorrenciasDeControle, codigoDoBanco).ToList();

            // The columns are cleared first because this runs again on every bank change.
            // Otherwise the combo columns would be added twice.
            viewDeOcorrencias.Columns.Clear();
            // Layout and SituacaoDoBoleto are combos keyed by the pair's Key and showing its
            // Value. The cell therefore stores the key, not the text.
            viewDeOcorrencias.DefinirColunasCom<OcorrenciaDeRetorno>()
                             .IncluirCampo(c => c.Codigo, "Código", false)
                             .PermitirEdicao<OcorrenciaDeRetorno>()
                             .IncluirCampo(c => c.Descricao, "Descrição", false)
                             .PermitirEdicao<OcorrenciaDeRetorno>()
                             .IncluirCampo(c => c.Layout, "Layout", false)
                             .ComoCombo(todosLayouties, c => c.Key, c => c.Value)
                             .PermitirEdicao<OcorrenciaDeRetorno>()
                             .IncluirCampo(c => c.SituacaoDoBoleto, "Situação", false)
                             .PermitirEdicao<OcorrenciaDeRetorno>()
                             .ComoCombo(todasAsSituacoesDoBoleto, c => c.Key, d => d.Value);
        }

        /// <summary>
        /// The bank code and name fields are filled from a single-choice list of banks read from
        /// the company database.
        /// </summary>
        private void DefineEscolhasParaBancos()
        {
            // The lookup is a table query over the company database's bank table, separate from
            // the repositories passed to the constructor.
            var dataAdapter = new Bank(Program.GetCompanyDb());
            var tableQuery = new TableQuery(dataAdapter, false);

            // Links the code edit and the name edit to the BankCode and BankName fields, so one
            // choice fills both controls.
            var bancoHelper = new Obberel.UI.Helpers.ChooseFromListHelper(codigoDoBancoEdit, nomeDoBancoEdit, tableQuery, Bank.FieldsName.BankCode, Bank.FieldsName.BankName, "Bancos");
            bancoHelper.AllowSelectionsMultiples = false;
        }

        private void DefineEscolhasParaMultiplasOcorrencias()
        {
            // Option key 3 is left out of the multiple-occurrences choices.
            var todasAsOpcoesDeMultiplasOcorrencias = _todosOsTiposMultiplasOcorrencias.ObterTodos().Where(c => c.Key != 3).ToList();

            // The combo stores each option's Key as its code.
            // multiplasOcorrenciasCombo_SelectedValueChanged and the binder later read that code
            // back as a short.
            multiplasOcorrenciasCombo.PreencherComboCom(todasAsOpcoesDeMultiplasOcorrencias, c => c.Key, d => d.Value);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the close confirmation is shown as an error message, the same
                // way as in every handler of this form.
                this.ConfirmAndClose();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void viewDeConfiguracao_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Before the focus moves, the screen is written back into the bank that was shown
                // until now. The occurrence columns are rebuilt for that bank first, so its layout
                // choices match the rows being read.
                if (viewDeConfiguracao.IsValidRowHandle(e.PrevFocusedRowHandle))
                {
                    // The null-conditional passes null when no bank has been shown yet, and
                    // FormatGridOcorrenciaRetorno then loads the layouts unfiltered.
                    FormatGridOcorrenciaRetorno(_configuracaoDeBancoCorrente?.CodigoDoBanco);
                    // The previous bank is written through the stored reference and not by row
                    // handle. At this point the grid's focused row is already the new one, so the
                    // row-handle overload would write into the wrong bank.
                    PreencherPropriedades(_configuracaoDeBancoCorrente);
                }

                if (viewDeConfiguracao.IsValidRowHandle(e.FocusedRowHandle))
                {
                    // From here on, _configuracaoDeBancoCorrente is the bank the screen shows. The
                    // value handlers and the load buttons read and change this object.
                    _configuracaoDeBancoCorrente = viewDeConfiguracao.GetRow(e.FocusedRowHandle) as ConfiguracaoDeBanco;
                    FormatGridOcorrenciaRetorno(_configuracaoDeBancoCorrente?.CodigoDoBanco);
                    // The field was set just above, before the controls are filled. The value
                    // handlers fired while PreencherTela fills the controls then compare against
                    // this same bank, find equal values and leave the form in its current mode.
                    PreencherTela(e.FocusedRowHandle);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same as the overload below, except that it looks up the row by handle and always sets
        /// FoiEditado on it, even when nothing differs.
        /// </summary>
        private void PreencherPropriedades(int rowHandle)
        {
            // A handle that is not a ConfiguracaoDeBanco row, such as an invalid handle with an
            // empty list, does nothing.
            var configuracao = viewDeConfiguracao.GetRow(rowHandle) as ConfiguracaoDeBanco;
            if (configuracao is null)
                return;

            _formularioDeConfiguracao.PreencherPropriedades(configuracao);
            configuracao.FoiEditado = true;

            // A grid source that is not a BindingList, as before the first PreencherTela, leaves
            // the bank's lists untouched.
            var ocorrencias = viewDeOcorrencias.DataSource as BindingList<OcorrenciaDeRetorno>;
            if(ocorrencias != null)
                configuracao.Ocorrencias = ocorrencias.ToList();

            var finalidades = viewDeFinalidades.DataSource as BindingList<FinalidadeDocOuTed>;
            if (finalidades != null)
                configuracao.Finalidades = finalidades.ToList();
        }

        /// <summary>
        /// Copies the header controls and both detail grids into currentRow. The grids are copied
        /// into new lists, so the row no longer shares its lists with the grid sources. A null row
        /// is ignored.
        /// </summary>
        private void PreencherPropriedades(ConfiguracaoDeBanco currentRow)
        {
            if (currentRow is null)
                return;

            _formularioDeConfiguracao.PreencherPropriedades(currentRow);

            var ocorrencias = viewDeOcorrencias.DataSource as BindingList<OcorrenciaDeRetorno>;
            // After this copy the row holds lists separate from the grid's BindingList. Later grid
            // changes reach the row only when one of these overloads runs again, which the cell
            // handlers, the focus handler and the save do.
            if (ocorrencias != null)
                currentRow.Ocorrencias = ocorrencias.ToList();

            var finalidades = viewDeFinalidades.DataSource as BindingList<FinalidadeDocOuTed>;
            if (finalidades != null)
                currentRow.Finalidades = finalidades.ToList();
        }

        private void PreencherTela(int rowHandle)
        {
            try
            {
				// The updates are ended in finally, so the early return for a null row still ends
				// them.
				viewDeOcorrencias.BeginDataUpdate();
				viewDeFinalidades.BeginDataUpdate();
				viewDeOcorrencias.BeginUpdate();
				viewDeFinalidades.BeginUpdate();

				var configuracao = viewDeConfiguracao.GetRow(rowHandle) as ConfiguracaoDeBanco;
				if (configuracao is null)
					return;

				// The combo's items for this bank must exist before the binder sets the stored
				// default purpose on it.
				DefinirEscolhasDeFinalidade(configuracao);

				_formularioDeConfiguracao.PreencherTela(configuracao);
                // BindingList wraps the given list, so grid edits, additions and deletions change
                // configuracao.Ocorrencias in place.
                gridDeOcorrencias.DataSource = new BindingList<OcorrenciaDeRetorno>(configuracao.Ocorrencias);
                gridDeFinalidades.DataSource = new BindingList<FinalidadeDocOuTed>(configuracao.Finalidades);

                // Columns are sized to their content because ColumnAutoWidth is turned off for
                // both detail views.
                viewDeOcorrencias.BestFitColumns();
                viewDeFinalidades.BestFitColumns();
			}
			finally
			{
				viewDeOcorrencias.EndDataUpdate();
				viewDeFinalidades.EndDataUpdate();
				viewDeOcorrencias.EndUpdate();
				viewDeFinalidades.EndUpdate();
			}
		}

		private void PreencherTelaOcorrencia(ConfiguracaoDeBanco currentRow)
		{
			try
			{
				viewDeOcorrencias.BeginDataUpdate();
				viewDeOcorrencias.BeginUpdate();

				// When no row is passed, the focused bank is used.
				if(currentRow is null)
					currentRow = ObterCorrente();

				// Only the grid source is replaced. The occurrence columns and their layout
				// choices stay as the focus handler built them for this bank.
				gridDeOcorrencias.DataSource = new BindingList<OcorrenciaDeRetorno>(currentRow.Ocorrencias);
				viewDeOcorrencias.BestFitColumns();
			}
			finally
			{
				viewDeOcorrencias.EndDataUpdate();
				viewDeOcorrencias.EndUpdate();
			}
		}

		private void PreencherTelaFinalidades(ConfiguracaoDeBanco currentRow)
        {
			try
			{
				viewDeFinalidades.BeginDataUpdate();
				viewDeFinalidades.BeginUpdate();

				if(currentRow is null)
					currentRow = ObterCorrente();

				// The default-purpose combo is rebuilt as well, since its items come from the
				// purpose list just replaced.
				DefinirEscolhasDeFinalidade(currentRow);

				gridDeFinalidades.DataSource = new BindingList<FinalidadeDocOuTed>(currentRow.Finalidades);
                viewDeFinalidades.BestFitColumns();
			}
			finally
			{
				viewDeFinalidades.EndDataUpdate();
				viewDeFinalidades.EndUpdate();
			}
		}

		private ConfiguracaoDeBanco ObterCorrente()
        {
            // Reads the grid's focus, while _configuracaoDeBancoCorrente is the bank the screen
            // shows. The two agree once the focus handler has run for a valid row.
            return viewDeConfiguracao.GetFocusedRow() as ConfiguracaoDeBanco;
        }

        private void valorMinimoTedEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // EditValue is converted to decimal so that it compares with the stored decimal as
                // the same runtime type.
                AlterarModoDeFormulario(valorMinimoTedEdit.EditValue.To<decimal>(), _configuracaoDeBancoCorrente.ValorMinimoDoTed);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Only moves the form from OK to update mode. Once it is in update mode, later changes
        /// return here and do not mark the bank again. Cell edits and the load buttons mark the
        /// bank themselves.
        /// </summary>
        private void AlterarModoDeFormulario(dynamic valorDoControle, dynamic valorDaPropriedade)
        {
            if (FormMode == BoFormMode.fm_UPDATE_MODE)
                return;

            // The operands are dynamic, so the comparison uses the runtime types (decimal, string
            // or short). A null control value, such as a cleared combo, never marks the form as
            // changed.
            if (valorDoControle != null && (valorDoControle != valorDaPropriedade))
            {
                // For example, a TED minimum stored as 100.00 and typed as 150.00 compares as two
                // decimals and differs. The form then enters update mode with the shown bank
                // marked. Typing 100.00 again changes nothing.
                AtualizarModoParaUpdate();
                DefineComoEditado(_configuracaoDeBancoCorrente);
            }
        }

        private void valorMaximoDocEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                AlterarModoDeFormulario(valorMaximoDocEdit.EditValue.To<decimal>(), _configuracaoDeBancoCorrente.ValorMaximoDoDoc);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void finalidadePadraoCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares the selected purpose code, a string, with the stored default code.
                // Clearing the selection yields no code and is ignored.
                AlterarModoDeFormulario(finalidadePadraoCombo.ObterCodigo<string>(), _configuracaoDeBancoCorrente.FinalidadeDocOuTed);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void multiplasOcorrenciasCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The stored enum is converted to short so that both dynamic operands are shorts.
                // For example, a stored value of 2 and a selected code of 2 compare as equal.
                AlterarModoDeFormulario(multiplasOcorrenciasCombo.ObterCodigo<short>(), _configuracaoDeBancoCorrente.MultiplasOcorrencias.To<short>());
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void salvarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The last argument is passed as true here, the same as in the constructor's
                // screen check.
                _permissao.TemPermisssao(Seguranca.PagamentoConfigBancoUpdate, TipoDePermissaoEnum.Atualizar, true);
                // The update permission is checked on every click, including the plain close in OK
                // mode.
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    Close();
                    return;
                }

                UseWaitCursor = true;
                // The focused bank's unsaved screen values are flushed into its object before the
                // whole list is sent to be saved.
                PreencherPropriedades(viewDeConfiguracao.FocusedRowHandle);
                // These are the very objects behind the master grid, including any bank edited
                // earlier and left by moving focus.
                var configuracaoDeBancos = gridDeConfiguracao.DataSource as List<ConfiguracaoDeBanco>;
                _servicoDeConfiguracaoDosBancos.Salvar(configuracaoDeBancos);

                // Reads the same DataSource again, so it holds the same list instance that was
                // passed to Salvar.
                var configuracaoDeBancosAtualizadosDoBanco = gridDeConfiguracao.DataSource as List<ConfiguracaoDeBanco>;

                if(configuracaoDeBancosAtualizadosDoBanco != null)
                {
                    // After a successful save, every bank is marked as unedited. An exception
                    // skips this step, so the flags and update mode stay as they were.
                    configuracaoDeBancosAtualizadosDoBanco.ForEach(c => c.FoiEditado = false);
                    // Reassigning the source and calling Update makes the grid show the list again
                    // after the save.
                    gridDeConfiguracao.DataSource = configuracaoDeBancosAtualizadosDoBanco;
                    gridDeConfiguracao.Update();
                }

                // Back in OK mode, the next click on the save button only closes the form.
                AtualizarModoParaOk();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
			finally
			{
                // Cleared in finally so the wait cursor also ends after an error or the early
                // close.
                UseWaitCursor = false;
			}
		}

        /// <summary>
        /// In OK mode the save button reads "Fechar", and clicking it only closes the form.
        /// </summary>
        private void AtualizarModoParaOk()
        {
            // UpdateFormMode receives the save button so that the form's mode and that button stay
            // in step.
            UpdateFormMode(salvarButton, BoFormMode.fm_OK_MODE);
            salvarButton.Text = "Fechar";
        }

        private void viewDeFinalidades_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The order matters. The mode changes first, and then the screen is flushed into
                // the focused bank so its Finalidades holds the edited cell before the combo is
                // rebuilt from it.
                AtualizarModoParaUpdate();
                PreencherPropriedades(viewDeConfiguracao.FocusedRowHandle);
                var currentRow = ObterCorrente();

                // A purpose code or description may have changed, so the default-purpose combo is
                // rebuilt from the current list.
                DefinirEscolhasDeFinalidade(currentRow);
                DefineComoEditado(currentRow);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void viewDeFinalidades_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            try
            {
                // The new-item row can raise this with a handle the view does not treat as valid,
                // and such calls are ignored.
                if (!viewDeFinalidades.IsValidRowHandle(e.RowHandle))
                    return;

                var finalidade = viewDeFinalidades.GetRow(e.RowHandle) as FinalidadeDocOuTed;
                if (finalidade is null)
                    return;

                var configuracao = ObterCorrente();
                // New purpose rows take the focused bank's code. They belong to that bank from the
                // moment they are created.
                finalidade.CodigoDoBanco = configuracao.CodigoDoBanco;
                // The flush runs after the bank code is set, so the copied purpose list already
                // carries the new row with its bank code.
                PreencherPropriedades(viewDeConfiguracao.FocusedRowHandle);

                DefinirEscolhasDeFinalidade(configuracao);
                DefineComoEditado(configuracao);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Set whenever a bank's values change from this screen, and reset only after a successful
        /// save.
        /// </summary>
        private static void DefineComoEditado(ConfiguracaoDeBanco configuracao)
        {
            configuracao.FoiEditado = true;
        }

        /// <summary>
        /// Only the bank code is set. Unlike new purpose rows, a new occurrence row neither flushes
        /// the screen nor marks the bank until a cell value changes.
        /// </summary>
        private void viewDeOcorrencias_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            try
            {
                // As with purposes, handles the view does not treat as valid are skipped.
                if (!viewDeOcorrencias.IsValidRowHandle(e.RowHandle))
                    return;

                var ocorrenciaDeRetorno = viewDeOcorrencias.GetRow(e.RowHandle) as OcorrenciaDeRetorno;
                if (ocorrenciaDeRetorno is null)
                    return;

                // New occurrence rows take the focused bank's code, the same way as new purpose
                // rows.
                ocorrenciaDeRetorno.CodigoDoBanco = ObterCorrente().CodigoDoBanco;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void viewDeOcorrencias_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The same sequence as the purpose handler: update mode, flush the screen into the
                // focused bank, then mark it. The occurrence grid feeds no combo, so nothing is
                // rebuilt.
                AtualizarModoParaUpdate();
                PreencherPropriedades(viewDeConfiguracao.FocusedRowHandle);
                ConfiguracaoDeBanco configuracaoDeBanco = ObterCorrente();
                DefineComoEditado(configuracaoDeBanco);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void DefinirEscolhasDeFinalidade(ConfiguracaoDeBanco configuracao)
        {
            // The selection and the items are cleared before refilling. This stops the previous
            // bank's purpose from staying selected. The stored default is then selected again by
            // its code.
            finalidadePadraoCombo.SelectedItem = null;
            finalidadePadraoCombo.Properties.Items.Clear();
            // Each item shows the code and the description, so code 10 with description Pagamento
            // appears as "10 - Pagamento". Its stored value stays the code alone.
            finalidadePadraoCombo.PreencherComboCom(configuracao.Finalidades, c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}");
            // The stored default is looked up by code among the items just added.
            finalidadePadraoCombo.AtribuirElementoPorCodigo(configuracao.FinalidadeDocOuTed);
        }

        private void carregarFinalidadeDoLayoutButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Declining the question leaves the list, the flags and the form mode unchanged.
                if (!this.ConfirmQuertion("Deseja carregar finalidades do banco, As finalidades que já foram configuradas serão substituidas.\nContinuar?"))
                    return;

                // Replaces the whole purpose list with the bank's defaults, as the confirmation
                // message warns. Rows configured earlier are dropped.
                _configuracaoDeBancoCorrente.Finalidades = _servicoDeConfiguracaoDosBancos.ObterFinalidesDoBanco(_configuracaoDeBancoCorrente.CodigoDoBanco);
                // The stored default code is kept on the bank. The rebuilt combo selects it again
                // by code from the new list.
                PreencherTelaFinalidades(_configuracaoDeBancoCorrente);
                DefineComoEditado(_configuracaoDeBancoCorrente);
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void carregarOcorrenciaDoBancoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // As with purposes, declining the question changes nothing.
                if (!this.ConfirmQuertion("Deseja carregar ocorrências do banco. As ocorrências que já foram configuradas serão substituidas.\nContinuar?"))
                    return;

                // Replaces the whole occurrence list with the bank's defaults. Rows configured
                // earlier are dropped.
                _configuracaoDeBancoCorrente.Ocorrencias = _servicoDeConfiguracaoDosBancos.ObterOcorrenciasDoBanco(_configuracaoDeBancoCorrente.CodigoDoBanco);
                // The occurrence columns are not rebuilt here. Their layouts were already filtered
                // for this bank when it gained focus.
                PreencherTelaOcorrencia(_configuracaoDeBancoCorrente);
                DefineComoEditado(_configuracaoDeBancoCorrente);
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AtualizarModoParaUpdate()
        {
            // Update mode is what makes the next click on the save button save instead of close.
            UpdateFormMode(salvarButton, BoFormMode.fm_UPDATE_MODE);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The components container holds non-control components, and it is released only
				// on an explicit dispose.
				components.Dispose();
			}
			// The base call disposes the form's child controls, including all the grids and
			// editors.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            divisaoDeContrato = new SpliContainer();
            gridDeConfiguracao = new DevExpress.XtraGrid.GridControl();
            viewDeConfiguracao = new DevExpress.XtraGrid.Views.Grid.GridView();
            bancoStatic = new StaticText();
            cancelButton = new Button();
            salvarButton = new Button();
            valorMaximoDocStatic = new StaticText();
            valorMaximoDocEdit = new EditText();
            dadosDaContaStatic = new StaticText();
            codigoDoBancoEdit = new EditText();
            staticText1 = new StaticText();
            valorMinimoTedStatic = new StaticText();
            valorMinimoTedEdit = new EditText();
            paginasDeBanco = new TabControl();
            paginaEmAberto = new DevExpress.XtraTab.XtraTabPage();
            nomeDoBancoEdit = new EditTextButton();
            paginaDeFinalidade = new DevExpress.XtraTab.XtraTabPage();
            gridDeFinalidades = new DevExpress.XtraGrid.GridControl();
            viewDeFinalidades = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel1 = new System.Windows.Forms.Panel();
            carregarFinalidadeDoBanocButton = new Button();
            finalidadePadraoCombo = new ComboBoxSimple();
            layoutDaRemessaStatic = new StaticText();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            gridDeOcorrencias = new DevExpress.XtraGrid.GridControl();
            viewDeOcorrencias = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            multiplasOcorrenciasCombo = new ComboBoxSimple();
            staticText2 = new StaticText();
            carregarOcorrenciaDoBancoButton = new Button();
            ckbExibirVinculadosParcelas = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)divisaoDeContrato).BeginInit();
            divisaoDeContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeConfiguracao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDeConfiguracao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)paginasDeBanco).BeginInit();
            paginasDeBanco.SuspendLayout();
            paginaEmAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nomeDoBancoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoBancoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)valorMaximoDocEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)valorMinimoTedEdit.Properties).BeginInit();
            paginaDeFinalidade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeFinalidades).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDeFinalidades).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)finalidadePadraoCombo.Properties).BeginInit();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeOcorrencias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDeOcorrencias).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)multiplasOcorrenciasCombo.Properties).BeginInit();
            SuspendLayout();
            // 
            // divisaoDeContrato
            // 
            divisaoDeContrato.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divisaoDeContrato.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            divisaoDeContrato.Location = new System.Drawing.Point(8, 4);
            divisaoDeContrato.Name = "divisaoDeContrato";
            // 
            // divisaoDeContrato.Panel1
            // 
            divisaoDeContrato.Panel1.Controls.Add(ckbExibirVinculadosParcelas);
            divisaoDeContrato.Panel1.Controls.Add(gridDeConfiguracao);
            divisaoDeContrato.Panel1.Text = "Panel1";
            // 
            // divisaoDeContrato.Panel2
            // 
            divisaoDeContrato.Panel2.Controls.Add(paginasDeBanco);
            divisaoDeContrato.Panel2.Controls.Add(bancoStatic);
            divisaoDeContrato.Panel2.Text = "Panel2";
            divisaoDeContrato.Size = new System.Drawing.Size(739, 414);
            divisaoDeContrato.SplitterPosition = 220;
            divisaoDeContrato.TabIndex = 2;
            // 
            // gridDeConfiguracao
            // 
            gridDeConfiguracao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridDeConfiguracao.Location = new System.Drawing.Point(3, 3);
            gridDeConfiguracao.MainView = viewDeConfiguracao;
            gridDeConfiguracao.Name = "gridDeConfiguracao";
            gridDeConfiguracao.Size = new System.Drawing.Size(217, 408);
            gridDeConfiguracao.TabIndex = 53;
            gridDeConfiguracao.ViewCollection.AddRange(new BaseView[] { viewDeConfiguracao });
            // 
            // viewDeConfiguracao
            // 
            viewDeConfiguracao.GridControl = gridDeConfiguracao;
            viewDeConfiguracao.Name = "viewDeConfiguracao";
            viewDeConfiguracao.OptionsBehavior.AutoPopulateColumns = false;
            viewDeConfiguracao.OptionsCustomization.AllowColumnMoving = false;
            viewDeConfiguracao.OptionsCustomization.AllowColumnResizing = false;
            viewDeConfiguracao.OptionsCustomization.AllowFilter = false;
            viewDeConfiguracao.OptionsCustomization.AllowGroup = false;
            viewDeConfiguracao.OptionsCustomization.AllowQuickHideColumns = false;
            viewDeConfiguracao.OptionsCustomization.AllowSort = false;
            viewDeConfiguracao.OptionsDetail.AllowZoomDetail = false;
            viewDeConfiguracao.OptionsDetail.EnableMasterViewMode = false;
            viewDeConfiguracao.OptionsDetail.ShowDetailTabs = false;
            viewDeConfiguracao.OptionsDetail.SmartDetailExpand = false;
            viewDeConfiguracao.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewDeConfiguracao.OptionsView.ShowGroupPanel = false;
            viewDeConfiguracao.FocusedRowChanged += viewDeConfiguracao_FocusedRowChanged;
            // 
            // bancoStatic
            // 
            bancoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            bancoStatic.LinkedTo = null;
            bancoStatic.Location = new System.Drawing.Point(12, 94);
            bancoStatic.Name = "bancoStatic";
            bancoStatic.Size = new System.Drawing.Size(0, 17);
            bancoStatic.TabIndex = 1;
            bancoStatic.Text = "Valor Máximo p/ DOC";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cancelButton.Location = new System.Drawing.Point(89, 424);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 17;
            cancelButton.Text = "Cancelar";
            cancelButton.Click += cancelButton_Click;
            // 
            // salvarButton
            // 
            salvarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            salvarButton.Location = new System.Drawing.Point(8, 424);
            salvarButton.Name = "salvarButton";
            salvarButton.Size = new System.Drawing.Size(75, 23);
            salvarButton.TabIndex = 16;
            salvarButton.Text = "Fechar";
            salvarButton.Click += salvarButton_Click;
            // 
            // valorMaximoDocStatic
            // 
            valorMaximoDocStatic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            valorMaximoDocStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            valorMaximoDocStatic.LinkedTo = valorMaximoDocEdit;
            valorMaximoDocStatic.Location = new System.Drawing.Point(258, 56);
            valorMaximoDocStatic.Name = "valorMaximoDocStatic";
            valorMaximoDocStatic.Size = new System.Drawing.Size(146, 17);
            valorMaximoDocStatic.TabIndex = 6;
            valorMaximoDocStatic.Text = "Valor Máximo para DOC";
            // 
            // valorMaximoDocEdit
            // 
            valorMaximoDocEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            valorMaximoDocEdit.DataSourceInformation = null;
            valorMaximoDocEdit.DataType = BoDataType.dt_SUM;
            valorMaximoDocEdit.Location = new System.Drawing.Point(404, 56);
            valorMaximoDocEdit.Name = "valorMaximoDocEdit";
            valorMaximoDocEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            valorMaximoDocEdit.Properties.Appearance.Options.UseFont = true;
            valorMaximoDocEdit.Properties.Appearance.Options.UseTextOptions = true;
            valorMaximoDocEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            valorMaximoDocEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorMaximoDocEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            valorMaximoDocEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            valorMaximoDocEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            valorMaximoDocEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            valorMaximoDocEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            valorMaximoDocEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorMaximoDocEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            valorMaximoDocEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            valorMaximoDocEdit.Properties.AutoHeight = false;
            valorMaximoDocEdit.Properties.DisplayFormat.FormatString = "n2";
            valorMaximoDocEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorMaximoDocEdit.Properties.EditFormat.FormatString = "n2";
            valorMaximoDocEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorMaximoDocEdit.Properties.Mask.EditMask = "n2";
            valorMaximoDocEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            valorMaximoDocEdit.Size = new System.Drawing.Size(96, 17);
            valorMaximoDocEdit.TabIndex = 7;
            valorMaximoDocEdit.EditValueChanged += valorMaximoDocEdit_EditValueChanged;
            // 
            // dadosDaContaStatic
            // 
            dadosDaContaStatic.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dadosDaContaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dadosDaContaStatic.LinkedTo = null;
            dadosDaContaStatic.Location = new System.Drawing.Point(8, 37);
            dadosDaContaStatic.Name = "dadosDaContaStatic";
            dadosDaContaStatic.Size = new System.Drawing.Size(168, 17);
            dadosDaContaStatic.TabIndex = 3;
            dadosDaContaStatic.Text = "Transferência";
            // 
            // codigoDoBancoEdit
            // 
            codigoDoBancoEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            codigoDoBancoEdit.DataSourceInformation = null;
            codigoDoBancoEdit.DataType = BoDataType.dt_NUMERIC;
            codigoDoBancoEdit.Enabled = false;
            codigoDoBancoEdit.Location = new System.Drawing.Point(140, 10);
            codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            codigoDoBancoEdit.Properties.AutoHeight = false;
            codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "n0";
            codigoDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoBancoEdit.Properties.EditFormat.FormatString = "n0";
            codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoBancoEdit.Properties.Mask.EditMask = "n0";
            codigoDoBancoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            codigoDoBancoEdit.Size = new System.Drawing.Size(62, 17);
            codigoDoBancoEdit.TabIndex = 1;
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = codigoDoBancoEdit;
            staticText1.Location = new System.Drawing.Point(10, 10);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(130, 17);
            staticText1.TabIndex = 0;
            staticText1.Text = "Banco";
            // 
            // valorMinimoTedStatic
            // 
            valorMinimoTedStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            valorMinimoTedStatic.LinkedTo = valorMinimoTedEdit;
            valorMinimoTedStatic.Location = new System.Drawing.Point(10, 56);
            valorMinimoTedStatic.Name = "valorMinimoTedStatic";
            valorMinimoTedStatic.Size = new System.Drawing.Size(130, 17);
            valorMinimoTedStatic.TabIndex = 4;
            valorMinimoTedStatic.Text = "Valor Mínimo para TED";
            // 
            // valorMinimoTedEdit
            // 
            valorMinimoTedEdit.DataSourceInformation = null;
            valorMinimoTedEdit.DataType = BoDataType.dt_SUM;
            valorMinimoTedEdit.Location = new System.Drawing.Point(140, 56);
            valorMinimoTedEdit.Name = "valorMinimoTedEdit";
            valorMinimoTedEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            valorMinimoTedEdit.Properties.Appearance.Options.UseFont = true;
            valorMinimoTedEdit.Properties.Appearance.Options.UseTextOptions = true;
            valorMinimoTedEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            valorMinimoTedEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorMinimoTedEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            valorMinimoTedEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            valorMinimoTedEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            valorMinimoTedEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            valorMinimoTedEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            valorMinimoTedEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            valorMinimoTedEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            valorMinimoTedEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            valorMinimoTedEdit.Properties.AutoHeight = false;
            valorMinimoTedEdit.Properties.DisplayFormat.FormatString = "n2";
            valorMinimoTedEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorMinimoTedEdit.Properties.EditFormat.FormatString = "n2";
            valorMinimoTedEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            valorMinimoTedEdit.Properties.Mask.EditMask = "n2";
            valorMinimoTedEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            valorMinimoTedEdit.Size = new System.Drawing.Size(98, 17);
            valorMinimoTedEdit.TabIndex = 5;
            valorMinimoTedEdit.EditValueChanged += valorMinimoTedEdit_EditValueChanged;
            // 
            // paginasDeBanco
            // 
            paginasDeBanco.AppearancePage.Header.Options.UseTextOptions = true;
            paginasDeBanco.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            paginasDeBanco.Dock = System.Windows.Forms.DockStyle.Fill;
            paginasDeBanco.Location = new System.Drawing.Point(0, 0);
            paginasDeBanco.Name = "paginasDeBanco";
            paginasDeBanco.SelectedTabPage = paginaEmAberto;
            paginasDeBanco.Size = new System.Drawing.Size(513, 414);
            paginasDeBanco.TabIndex = 0;
            paginasDeBanco.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { paginaEmAberto, paginaDeFinalidade, xtraTabPage1 });
            paginasDeBanco.TabPageWidth = 100;
            // 
            // paginaEmAberto
            // 
            paginaEmAberto.Controls.Add(nomeDoBancoEdit);
            paginaEmAberto.Controls.Add(staticText1);
            paginaEmAberto.Controls.Add(valorMaximoDocStatic);
            paginaEmAberto.Controls.Add(valorMinimoTedEdit);
            paginaEmAberto.Controls.Add(dadosDaContaStatic);
            paginaEmAberto.Controls.Add(valorMaximoDocEdit);
            paginaEmAberto.Controls.Add(valorMinimoTedStatic);
            paginaEmAberto.Controls.Add(codigoDoBancoEdit);
            paginaEmAberto.Name = "paginaEmAberto";
            paginaEmAberto.Padding = new System.Windows.Forms.Padding(3);
            paginaEmAberto.Size = new System.Drawing.Size(506, 387);
            paginaEmAberto.TabPageWidth = 60;
            paginaEmAberto.Text = "Gerais";
            // 
            // nomeDoBancoEdit
            // 
            nomeDoBancoEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nomeDoBancoEdit.DataSourceInformation = null;
            nomeDoBancoEdit.Enabled = false;
            nomeDoBancoEdit.Location = new System.Drawing.Point(208, 10);
            nomeDoBancoEdit.Name = "nomeDoBancoEdit";
            nomeDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            nomeDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            nomeDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            nomeDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoBancoEdit.Properties.AutoHeight = false;
            nomeDoBancoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            nomeDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            nomeDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            nomeDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoBancoEdit.Size = new System.Drawing.Size(292, 17);
            nomeDoBancoEdit.TabIndex = 2;
            // 
            // paginaDeFinalidade
            // 
            paginaDeFinalidade.Controls.Add(gridDeFinalidades);
            paginaDeFinalidade.Controls.Add(panel1);
            paginaDeFinalidade.Name = "paginaDeFinalidade";
            paginaDeFinalidade.Padding = new System.Windows.Forms.Padding(3);
            paginaDeFinalidade.Size = new System.Drawing.Size(506, 387);
            paginaDeFinalidade.TabPageWidth = 130;
            paginaDeFinalidade.Text = "Finalidade de TED / DOC";
            // 
            // gridDeFinalidades
            // 
            gridDeFinalidades.Dock = System.Windows.Forms.DockStyle.Fill;
            gridDeFinalidades.Location = new System.Drawing.Point(3, 34);
            gridDeFinalidades.MainView = viewDeFinalidades;
            gridDeFinalidades.Name = "gridDeFinalidades";
            gridDeFinalidades.Size = new System.Drawing.Size(500, 350);
            gridDeFinalidades.TabIndex = 54;
            gridDeFinalidades.ViewCollection.AddRange(new BaseView[] { viewDeFinalidades });
            // 
            // viewDeFinalidades
            // 
            viewDeFinalidades.GridControl = gridDeFinalidades;
            viewDeFinalidades.Name = "viewDeFinalidades";
            viewDeFinalidades.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewDeFinalidades.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            viewDeFinalidades.OptionsBehavior.AutoPopulateColumns = false;
            viewDeFinalidades.OptionsView.ColumnAutoWidth = false;
            viewDeFinalidades.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            viewDeFinalidades.OptionsView.ShowGroupPanel = false;
            viewDeFinalidades.InitNewRow += viewDeFinalidades_InitNewRow;
            viewDeFinalidades.CellValueChanged += viewDeFinalidades_CellValueChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(carregarFinalidadeDoBanocButton);
            panel1.Controls.Add(finalidadePadraoCombo);
            panel1.Controls.Add(layoutDaRemessaStatic);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(500, 31);
            panel1.TabIndex = 55;
            // 
            // carregarFinalidadeDoBanocButton
            // 
            carregarFinalidadeDoBanocButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            carregarFinalidadeDoBanocButton.Location = new System.Drawing.Point(375, 3);
            carregarFinalidadeDoBanocButton.Name = "carregarFinalidadeDoBanocButton";
            carregarFinalidadeDoBanocButton.Size = new System.Drawing.Size(122, 23);
            carregarFinalidadeDoBanocButton.TabIndex = 18;
            carregarFinalidadeDoBanocButton.Text = "Carregar do Banco";
            carregarFinalidadeDoBanocButton.Click += carregarFinalidadeDoLayoutButton_Click;
            // 
            // finalidadePadraoCombo
            // 
            finalidadePadraoCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            finalidadePadraoCombo.DataSourceInformation = null;
            finalidadePadraoCombo.Location = new System.Drawing.Point(122, 6);
            finalidadePadraoCombo.Name = "finalidadePadraoCombo";
            finalidadePadraoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            finalidadePadraoCombo.Properties.Appearance.Options.UseFont = true;
            finalidadePadraoCombo.Properties.AutoHeight = false;
            finalidadePadraoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            finalidadePadraoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            finalidadePadraoCombo.Size = new System.Drawing.Size(247, 17);
            finalidadePadraoCombo.TabIndex = 102;
            finalidadePadraoCombo.SelectedValueChanged += finalidadePadraoCombo_SelectedValueChanged;
            // 
            // layoutDaRemessaStatic
            // 
            layoutDaRemessaStatic.LinkedTo = finalidadePadraoCombo;
            layoutDaRemessaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            layoutDaRemessaStatic.Location = new System.Drawing.Point(5, 6);
            layoutDaRemessaStatic.Name = "layoutDaRemessaStatic";
            layoutDaRemessaStatic.Size = new System.Drawing.Size(117, 17);
            layoutDaRemessaStatic.TabIndex = 103;
            layoutDaRemessaStatic.Text = "Finalidade Padrão";
            layoutDaRemessaStatic.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(gridDeOcorrencias);
            xtraTabPage1.Controls.Add(panel2);
            xtraTabPage1.MaxTabPageWidth = 100;
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Padding = new System.Windows.Forms.Padding(3);
            xtraTabPage1.Size = new System.Drawing.Size(506, 387);
            xtraTabPage1.Text = "Ocorrências";
            // 
            // gridDeOcorrencias
            // 
            gridDeOcorrencias.Dock = System.Windows.Forms.DockStyle.Fill;
            gridDeOcorrencias.Location = new System.Drawing.Point(3, 34);
            gridDeOcorrencias.MainView = viewDeOcorrencias;
            gridDeOcorrencias.Name = "gridDeOcorrencias";
            gridDeOcorrencias.Size = new System.Drawing.Size(500, 350);
            gridDeOcorrencias.TabIndex = 55;
            gridDeOcorrencias.ViewCollection.AddRange(new BaseView[] { viewDeOcorrencias });
            // 
            // viewDeOcorrencias
            // 
            viewDeOcorrencias.GridControl = gridDeOcorrencias;
            viewDeOcorrencias.Name = "viewDeOcorrencias";
            viewDeOcorrencias.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            viewDeOcorrencias.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            viewDeOcorrencias.OptionsBehavior.AutoPopulateColumns = false;
            viewDeOcorrencias.OptionsSelection.MultiSelect = true;
            viewDeOcorrencias.OptionsView.ColumnAutoWidth = false;
            viewDeOcorrencias.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            viewDeOcorrencias.OptionsView.ShowGroupPanel = false;
            viewDeOcorrencias.InitNewRow += viewDeOcorrencias_InitNewRow;
            viewDeOcorrencias.CellValueChanged += viewDeOcorrencias_CellValueChanged;
            // 
            // panel2
            // 
            panel2.Controls.Add(multiplasOcorrenciasCombo);
            panel2.Controls.Add(staticText2);
            panel2.Controls.Add(carregarOcorrenciaDoBancoButton);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(500, 31);
            panel2.TabIndex = 56;
            // 
            // multiplasOcorrenciasCombo
            // 
            multiplasOcorrenciasCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            multiplasOcorrenciasCombo.DataSourceInformation = null;
            multiplasOcorrenciasCombo.Location = new System.Drawing.Point(122, 6);
            multiplasOcorrenciasCombo.Name = "multiplasOcorrenciasCombo";
            multiplasOcorrenciasCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25f);
            multiplasOcorrenciasCombo.Properties.Appearance.Options.UseFont = true;
            multiplasOcorrenciasCombo.Properties.AutoHeight = false;
            multiplasOcorrenciasCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            multiplasOcorrenciasCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            multiplasOcorrenciasCombo.Size = new System.Drawing.Size(247, 17);
            multiplasOcorrenciasCombo.TabIndex = 104;
            multiplasOcorrenciasCombo.SelectedValueChanged += multiplasOcorrenciasCombo_SelectedValueChanged;
            // 
            // staticText2
            // 
            staticText2.LinkedTo = multiplasOcorrenciasCombo;
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.Location = new System.Drawing.Point(5, 6);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(117, 17);
            staticText2.TabIndex = 105;
            staticText2.Text = "Multiplas Ocorrências";
            staticText2.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
            // 
            // carregarOcorrenciaDoBancoButton
            // 
            carregarOcorrenciaDoBancoButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            carregarOcorrenciaDoBancoButton.Location = new System.Drawing.Point(375, 3);
            carregarOcorrenciaDoBancoButton.Name = "carregarOcorrenciaDoBancoButton";
            carregarOcorrenciaDoBancoButton.Size = new System.Drawing.Size(122, 23);
            carregarOcorrenciaDoBancoButton.TabIndex = 18;
            carregarOcorrenciaDoBancoButton.Text = "Carregar do Banco";
            carregarOcorrenciaDoBancoButton.Click += carregarOcorrenciaDoBancoButton_Click;
            // 
            // ckbExibirVinculadosParcelas
            // 
            ckbExibirVinculadosParcelas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckbExibirVinculadosParcelas.AutoSize = true;
            ckbExibirVinculadosParcelas.DataSourceInformation = null;
            ckbExibirVinculadosParcelas.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            ckbExibirVinculadosParcelas.Location = new System.Drawing.Point(971, 4);
            ckbExibirVinculadosParcelas.Name = "ckbExibirVinculadosParcelas";
            ckbExibirVinculadosParcelas.Size = new System.Drawing.Size(105, 17);
            ckbExibirVinculadosParcelas.TabIndex = 54;
            ckbExibirVinculadosParcelas.Text = "Exibir Vinculados";
            ckbExibirVinculadosParcelas.UseVisualStyleBackColor = true;
            // 
            // ConfiguracaoBancariaForm
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85f);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(754, 451);
            Controls.Add(cancelButton);
            Controls.Add(salvarButton);
            Controls.Add(divisaoDeContrato);
            Name = "ConfiguracaoBancariaForm";
            Text = "Configuração de Dados Bancários";
            ((System.ComponentModel.ISupportInitialize)divisaoDeContrato).EndInit();
            divisaoDeContrato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridDeConfiguracao).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewDeConfiguracao).EndInit();
            ((System.ComponentModel.ISupportInitialize)paginasDeBanco).EndInit();
            paginasDeBanco.ResumeLayout(false);
            paginaEmAberto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nomeDoBancoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoBancoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)valorMaximoDocEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)valorMinimoTedEdit.Properties).EndInit();
            paginaDeFinalidade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridDeFinalidades).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewDeFinalidades).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)finalidadePadraoCombo.Properties).EndInit();
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridDeOcorrencias).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewDeOcorrencias).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)multiplasOcorrenciasCombo.Properties).EndInit();
            ResumeLayout(false);
        }
		#endregion

        private SpliContainer divisaoDeContrato;
        private CheckBox ckbExibirVinculadosParcelas;
        private DevExpress.XtraGrid.GridControl gridDeConfiguracao;
        /// <summary>
        /// The master view has sorting, filtering, grouping and column moving turned off, so its
        /// rows keep the order of the service's list.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeConfiguracao;
        private StaticText bancoStatic;
        private Button cancelButton;
        private Button salvarButton;
        private StaticText valorMaximoDocStatic;
        private EditText valorMaximoDocEdit;
        private StaticText dadosDaContaStatic;
        /// <summary>
        /// This edit is disabled, so its value comes only from the binder when a bank is loaded.
        /// </summary>
        private EditText codigoDoBancoEdit;
        private StaticText staticText1;
        private StaticText valorMinimoTedStatic;
        private EditText valorMinimoTedEdit;
        private TabControl paginasDeBanco;
        private DevExpress.XtraTab.XtraTabPage paginaEmAberto;
        private DevExpress.XtraTab.XtraTabPage paginaDeFinalidade;
        private DevExpress.XtraGrid.GridControl gridDeFinalidades;
        /// <summary>
        /// Rows can be added through a new-item row at the bottom and deleted. Each action reaches
        /// the bank through the handlers above.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeFinalidades;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridDeOcorrencias;
        /// <summary>
        /// Allows multiple selection, unlike the purpose view, and rows can be added and deleted as
        /// well.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeOcorrencias;
        private EditTextButton nomeDoBancoEdit;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its text editor is disabled, so only a listed purpose code can be selected.
        /// </summary>
        private ComboBoxSimple finalidadePadraoCombo;
        private StaticText layoutDaRemessaStatic;
        private Button carregarFinalidadeDoBanocButton;
        private System.Windows.Forms.Panel panel2;
        private Button carregarOcorrenciaDoBancoButton;
        /// <summary>
        /// Its text editor is disabled, so the code always comes from the filtered option list.
        /// </summary>
        private ComboBoxSimple multiplasOcorrenciasCombo;
        private StaticText staticText2;
        /// <summary>
        /// The container released in Dispose when the form is disposed explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
	}
}
