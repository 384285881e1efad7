/*
 * Fills the pick lists of the renegotiation parameter form, wires the search-list pickers for
 * ledger accounts and sales taxes, and handles the buttons for saving, cancelling and previewing
 * templates. Any pick or edit calls AtualizarStatusFormulario, which puts the form back into add
 * or update mode. The OK button uses that mode to choose between saving and closing. The shared
 * _renegociacaoParametro object receives the editor values through
 * _formularioRenegociacaoParametro before a save or before the report layout dialog opens. The
 * preview buttons ask the renegotiation service for a test renegotiation of the selected local
 * company and show the generated subject or field list.
 */
using DevExpress.XtraEditors;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.Dominio.Sbo.SequenciaDocumento;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{

    public partial class FormRenegociacaoParametro : Obberel.UI.Form
    {
        /// <summary>
        /// Refills the management sequence combo with the sequences the service returns for the
        /// given type code and document kind, keeping those of the selected branch and those with
        /// branch 0.
        /// </summary>
        private void PreencherListaSequenciaGerencial()
        {
            // When no local company is selected, the null-conditional gives a null branch code, so
            // only the branch-0 sequences pass the filter.
            var sboSequenciaNotaFiscal = _todosOsSboSequenciaNotaFiscal.ObterTodasPor("0", "Renego", null).Where(
               c => c.FilialId == _empresasLocalSelecionada?.CodigoDaFilial || c.FilialId == 0);
            // Clearing first keeps entries from an earlier company out of the refilled list.
            cboSequenciaGerencial.ValidValues.Clear();

            foreach (var sequencial in sboSequenciaNotaFiscal!)
            {
                cboSequenciaGerencial.ValidValues.Add(sequencial.Codigo, sequencial.Nome);
            }

            // A change of the chosen sequence marks the form as edited, so the next OK click saves
            // instead of closing.
            cboSequenciaGerencial.SelectedValueChanged += (s, e) => AtualizarStatusFormulario();

            // The stored sequence is selected by value search key, after the list has been
            // refilled.
            cboSequenciaGerencial.Select(_renegociacaoParametro.SequenciaGerencial.ToString(), BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Chooses the edit mode from the stored code: a parameter with Codigo 0 has never been
        /// saved and gets add mode, and any other code gets update mode.
        /// </summary>
        private void AtualizarStatusFormulario()
        {
            var status = _renegociacaoParametro.Codigo == 0 ? BoFormMode.fm_ADD_MODE : BoFormMode.fm_UPDATE_MODE;
            AtualizarStatusFormulario(status);
        }

        /// <summary>
        ///     Formata o campo de lista de seleção para as contas contabeis
        /// </summary>
        /// <param name="txtContaCodigo"> campo da lista de seleção </param>
        /// <param name="txtContaNome"> campo da lista de seleção </param>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtContaNome)
        {
            // Both text boxes share one list source; only the property searched on differs, code
            // in one box and name in the other.
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

            var propriedadeCodigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            var propriedadeNome = new ListaDeSelecaoParametroSboContaContabil("Nome");

            // Picking from either box writes both code and name, so the pair never shows two
            // different accounts.
            txtContaCodigo.CriarListaDeSelecaoPara(this, todasListaDeSelecao, propriedadeCodigo,
                AntesDeSelecionarContaContabil, (o, s) =>
                {
                    try
                    {
                        // A closed list with no selection returns early and leaves the boxes and
                        // the form mode as they were.
                        if (s.ObjetoSelecionado == null)
                            return;

                        txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                        txtContaNome.EditValue = s.ObjetoSelecionado.Nome;

                        AtualizarStatusFormulario();
                    }
                    catch (Exception exception)
                    {
                        ShowMessageError(exception);
                    }
                });

            // Same handler as the code box, so a search by name fills the code too.
            txtContaNome.CriarListaDeSelecaoPara(this, todasListaDeSelecao, propriedadeNome,
                AntesDeSelecionarContaContabil, (o, s) =>
                {
                    try
                    {
                        if (s.ObjetoSelecionado == null)
                            return;

                        txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                        txtContaNome.EditValue = s.ObjetoSelecionado.Nome;

                        AtualizarStatusFormulario();
                    }
                    catch (Exception exception)
                    {
                        ShowMessageError(exception);

                    }
                });
        }

        /// <summary>
        ///     metodo de execução antes de selecionar uma conta contabil
        /// </summary>
        /// <param name="arg1"> evento chamador </param>
        /// <param name="contaContabilArg"> argumentos da execução </param>
        private void AntesDeSelecionarContaContabil(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
        {
            // Runs before the account list opens and narrows it to the selected company's database
            // and to the account type that fits the calling box.
            try
            {
                // Without a company database the list cannot be queried, so the run is stopped and
                // the thrown message is shown by the catch below.
                if (_empresasLocalSelecionada?.BancoDeDados == null)
                {
                    contaContabilArg.PararExecucao = true;
                    throw new Exception("Empresa local não encontrada!");
                }

                contaContabilArg.BancoDeDados = _empresasLocalSelecionada.BancoDeDados;

                // By default only title accounts that are not control accounts are offered.
                var criterios = new ContaContabilDoSap { EhContaControle = false, EhContaTitulo = true };

                // Only the two control-account boxes switch the criteria to control accounts; a
                // call from any other sender keeps the default.
                if (arg1 is EditTextButton editTextButton)
                {
                    var nomesEditAsPermitidas = new List<string> { nameof(txtCodigoContaControle), nameof(txtCodigoContaControleNome) };
                    criterios.EhContaControle = nomesEditAsPermitidas.Contains(editTextButton.Name);
                }

                // The ContaControle and ContaTitulo values of the criteria object become equality
                // conditions on the list query.
                contaContabilArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                     new CondicaoListaDeSelecao { Operacao=CondicaoOperacaoEnum.Igual, Propriedade="ContaControle", ValorDaPropriedade = criterios.ContaControle},
                     new CondicaoListaDeSelecao { Operacao=CondicaoOperacaoEnum.Igual, Propriedade="ContaTitulo", ValorDaPropriedade = criterios.ContaTitulo }
                };
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        /// <summary>
        /// Sets up code and name pickers for sales taxes the same way as for accounts, but with no
        /// pre-selection filter.
        /// </summary>
        private void FormatarListaDeSelecaoParaImpostoVendaSbo(EditTextButton editTextCodigo, EditTextButton editTextNome)
        {
            var propriedadeCodigo = new ListaDeSelecaoParametroSboImpostoVenda("Codigo");
            var todasListasPagamento = this.Resolve<ITodasListaDeSelecao<SboImpostoVenda>>();

            editTextCodigo.CriarListaDeSelecaoPara(this, todasListasPagamento, propriedadeCodigo, null, (s, o) =>
            {
                try
                {
                    if (o.ObjetoSelecionado == null)
                        return;

                    editTextCodigo.EditValue = o.ObjetoSelecionado.Codigo;
                    editTextNome.EditValue = o.ObjetoSelecionado.Nome;

                    AtualizarStatusFormulario();
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            });

            var propriedadeNome = new ListaDeSelecaoParametroSboImpostoVenda("Nome");

            editTextNome.CriarListaDeSelecaoPara(this, todasListasPagamento, propriedadeNome, null, (s, o) =>
            {
                try
                {
                    if (o.ObjetoSelecionado == null)
                        return;

                    editTextCodigo.EditValue = o.ObjetoSelecionado.Codigo;
                    editTextNome.EditValue = o.ObjetoSelecionado.Nome;

                    AtualizarStatusFormulario();
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            });
        }

        /// <summary>
        /// Closes without saving and returns Cancel to the caller.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///     Metodo para salvar as atualizações
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // After a successful save the form sits in OK mode, so a second click with no
                // edits in between closes the dialog with OK instead of saving again.
                if (_statusFormulario == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                // The mode only changes to OK if the save did not throw; a failure leaves the form
                // in add or update mode and shows the error.
                Salvar();
                AtualizarStatusFormulario(BoFormMode.fm_OK_MODE);

                ShowSucessfullMessage("Operação realizada com sucesso.");

                // Reloading by code picks up values set by the service, such as the code given to
                // a new record, so later edits switch to update mode.
                _renegociacaoParametro = _servicoDeRenegociacaoParametro.Obter(_renegociacaoParametro.Codigo);
            }
            catch (Exception exception)
            {

                ShowMessageError(exception);

            }
        }

        /// <summary>
        ///     metodo para salvar as configurações
        /// </summary>
        /// <exception cref="Exception">possiveis erros de execução</exception>
        private void Salvar()
        {
            // Copies the current editor values into the parameter object before it is handed to
            // the service.
            _formularioRenegociacaoParametro.PreencherPropriedades(_renegociacaoParametro);

            if (txtNomeLogo.Text == string.Empty)
                _renegociacaoParametro.DiretorioENomeLogo = txtNomeLogo.Text;

            _servicoDeRenegociacaoParametro.Salvar(_renegociacaoParametro);
        }

        /// <summary>
        /// Opens the journal remark template editor, offering the fields that the service derives
        /// from a sample renegotiation built in memory.
        /// </summary>
        private void journalEntryHistButton_Click(object sender, EventArgs e)
        {
            try
            {
                AtualizarStatusFormulario();

                // The sample only provides field names and example values for the editor; it is
                // not saved.
                var renegociacao = new Renegociacao()
                {
                    Codigo = 1,
                    CodigoParceiro = "C1234",
                    NomeParceiro = "Cliente Exemplo",
                    Data = DateTime.Now,
                    FilialId = 1,
                };

                var camposRenegociacao = _servicoDeRenegociacaoParametro.ObterCamposParaObservacaoNoDiario(renegociacao);
                // A missing remark is passed as an empty string, so the editor always receives a
                // value.
                var valorObservacaoDiario = _renegociacaoParametro?.ObservacaoDoDiario?.Trim() ?? "";


                var formObservacaoDiario = new FormObservacaoDiario(camposRenegociacao, valorObservacaoDiario, "Observação Diário");
                // The template is stored trimmed, and only when the editor closes with OK;
                // cancelling keeps the earlier remark.
                if (formObservacaoDiario.ShowDialog(this) == DialogResult.OK)
                    _renegociacaoParametro.ObservacaoDoDiario = formObservacaoDiario.Template.Trim();
            }
            catch (Exception exception)
            {

                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Previews the e-mail subject built from the custom subject text against a test
        /// renegotiation of the selected company, with accents removed.
        /// </summary>
        private void cmdsubjectEmailTest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var renegociacao = _servicoRenegociacao.ObterRenegociacaoParaTeste(_empresasLocalSelecionada);

                string assuntoNF = _servicoRenegociacao
                    .ObterAssunto(_empresasLocalSelecionada, renegociacao, txtEmailAssuntoCustomizado.Text, true).RemovaAcentos();
                MessageBox(assuntoNF, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {

                ShowMessageError(exception);

            }
        }

        /// <summary>
        /// Shows the template fields available for renegotiation texts, built from the fields and
        /// values of a test renegotiation.
        /// </summary>
        private void btListaCampos_Click(object sender, EventArgs e)
        {
            try
            {
                var renegociacao = _servicoRenegociacao.ObterRenegociacaoParaTeste(_empresasLocalSelecionada);
                // The third argument is false here, while the subject preview passes true to
                // ObterAssunto.
                var camposLayoutReport = _servicoRenegociacao.ObterCamposDaRenegociacaoEValor(renegociacao,
                    _empresasLocalSelecionada, false);
                var listaDesconto =  this.Resolve<ITodasAsTemplateDeString>().ObterTemplateDoCampos(camposLayoutReport);
                
                new FormListaCamposDisponivelEmailNota(listaDesconto, "Lista de campos disponíves Renegociação")
                    .ShowDialog(this);
            }
            catch (Exception exception)
            {

                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Opens the report layout editor for the current parameter and then refreshes the layout
        /// list.
        /// </summary>
        private void cmdNovoLayoutRelatorio_Click(object sender, EventArgs e)
        {
            try
            {
                AtualizarStatusFormulario();
                // Pushing the editor values first lets the layout dialog see unsaved changes.
                _formularioRenegociacaoParametro.PreencherPropriedades(_renegociacaoParametro);

                var formRenegociacaoLayoutRelatorio = new FormRenegociacaoLayoutRelatorio(_renegociacaoParametro);
                // With OK the parameter points at the chosen layout, or 0 when the dialog returns
                // none.
                if (formRenegociacaoLayoutRelatorio.ShowDialog(this) == DialogResult.OK)
                    _renegociacaoParametro.LayoutReletorioId =
                    formRenegociacaoLayoutRelatorio.RenegociacaoLayoutRelatorio?.Codigo ?? 0;

                // The list is refilled even after a cancel, so layouts created or removed in the
                // dialog appear.
                PreencherListaLayoutRelatorio();
            }
            catch (Exception exception)
            {

                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Releases the designer components only when disposing from code, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
