/*
 * Dialog for editing a bank contract's cheque-custody parameters. The constructor makes sure the
 * contract has a parameter object, then builds a mapping between that object's properties and the
 * controls, loads the values into the controls, and shows a preview of the next remittance file
 * name. Editing the file-name pattern refreshes the preview when the field validates. OK copies
 * the control values back into the contract's parameter object and sets its contract id. Cancel
 * only closes, so edits are written back only through OK.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using System;
using System.IO;
using System.Windows.Forms;
using MeldeVel.Dominio.Comum.ListaDeSelecao;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios {
    public partial class FormContratoBancarioParametroCheque : Obberel.UI.Form {

        /// <summary>
        /// Contract being edited; on OK the form writes into this instance's
        /// ParametroCustodiaDeCheque.
        /// </summary>
        private readonly MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario _contratoBancario;
        private readonly MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioParametroCustodiaDeCheque _todosOsContratoBancarioParametroCustodiaDeCheque;
        /// <summary>
        /// Assigned in FormataControles and used afterwards both to fill the controls and to read
        /// them back, so it must be built before PreencherControles or PreencherClasse run.
        /// </summary>
        private IFormulario<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancarioParametroCustodiaDeCheque> _formularioContratoParametroCustodiaDeCheque;

        public FormContratoBancarioParametroCheque(MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contratoBancario,
                                                   MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ITodosOsContratoBancarioParametroCustodiaDeCheque todosOsContratoBancarioParametroCustodiaDeCheque) {
            InitializeComponent();

            _contratoBancario = contratoBancario;
            _todosOsContratoBancarioParametroCustodiaDeCheque = todosOsContratoBancarioParametroCustodiaDeCheque;

            // Gives the contract an empty parameter object when it has none, so the load, preview
            // and write-back steps always have an object to work on.
            if (_contratoBancario?.ParametroCustodiaDeCheque == null)
                _contratoBancario.ParametroCustodiaDeCheque = new MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancarioParametroCustodiaDeCheque();

            PrepararTela();
        }

        /// <summary>
        /// FormataControles has to run before PreencherControles, because it creates the mapping
        /// that PreencherControles uses. The preview is computed after the controls are filled, so
        /// it reads the loaded pattern and sequence.
        /// </summary>
        private void PrepararTela() {
            AssinarEnventos();
            FormataControles();
            PreencherControles();
            PreencherProximoNomeDeArquivo();
            PreencherControlesPadrao();
        }

        /// <summary>
        /// A Codigo of 0 is treated as a parameter record that has not been saved yet, and only
        /// then is the default pattern written into the field.
        /// </summary>
        private void PreencherControlesPadrao() {
            if (_contratoBancario.ParametroCustodiaDeCheque?.Codigo == 0)
                txtRemittanceFileName.Text = "CH{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.REM";
        }


        /// <summary>
        /// The handler is attached to the pattern field's Validated event, despite its name. The
        /// designer sets ValidateOnEnterKey on that field, so the preview refreshes when the user
        /// presses Enter or leaves the field.
        /// </summary>
        private void AssinarEnventos() {
            txtRemittanceFileName.Validated += TxtNextFileName_Validated;
        }

        private void TxtNextFileName_EditValueChanged(object sender, EventArgs e) {
            PreencherProximoNomeDeArquivo();
        }

        /// <summary>
        /// Any error raised while building the preview is shown to the user instead of escaping the
        /// event.
        /// </summary>
        private void TxtNextFileName_Validated(object sender, EventArgs e) {
            try {
                PreencherProximoNomeDeArquivo();
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherControles() {
            _formularioContratoParametroCustodiaDeCheque.PreencherTela(_contratoBancario.ParametroCustodiaDeCheque);
            _formularioContratoParametroCustodiaDeCheque.AtivarControles();
        }

        private void PreencherProximoNomeDeArquivo() {
            txtNextFileName.Text = ObterExemploDeNomeDeArquivoDeRemessa();
        }

        /// <summary>
        /// Resolves the remittance service on every call and passes it the pattern text, a file
        /// sequence fixed at 1, and the remittance sequence converted to int. For example, with the
        /// sequence field at 5, the preview is the name the service builds for file 1 of remittance
        /// 5.
        /// </summary>
        private string ObterExemploDeNomeDeArquivoDeRemessa() {
            var ServicoDeRemessaDeCobranca = this.Resolve<IServicoDeRemessaDeCobranca>();
            return ServicoDeRemessaDeCobranca.ObterNomeDoArquivo(txtRemittanceFileName.Text, 1, txtSequencialRemittance.EditValue.To<int>());
        }

        /// <summary>
        /// The same mapping fills the controls from the entity and reads them back into it, so a
        /// property left out here is neither shown nor saved.
        /// </summary>
        private void FormataControles() {
            _formularioContratoParametroCustodiaDeCheque = this.DefinirControlesPara<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancarioParametroCustodiaDeCheque>()
                .Para(p => p.NomeDoArquivoDeRemessa, txtRemittanceFileName)
                .Para(p => p.SequenciaDeRemessa, txtSequencialRemittance)
                .Para(p => p.DiretorioParaRemessa, txtDirectoryRemittance)
                .Para(p => p.DiretorioParaRetorno, txtDirectoryReturn)
                .Para(p => p.AgenciaEntrega, txtBranch)
                .Para(p => p.ConvenioCheque, txtTransferorCode)
                .Para(p => p.ContaContabilCustodia, txtContaContabilCustodia)
                .Para(p => p.ContaContabilCustodiaNome, txtContaContabilCustodiaNome)
                .Para(p => p.ContaContabilDespesaBancaria, txtContaContabilDespesaBanco)
                .Para(p => p.ContaContabilDespesaBancariaNome, txtContaContabilDespesaBancoNome);

            FormatarListaDeSelecaoParaContaContabil(txtContaContabilCustodia, txtContaContabilCustodiaNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaContabilDespesaBanco, txtContaContabilDespesaBancoNome);
        }

        /// <summary>
        /// Both fields open the same selection list, one searching by "Codigo" and the other by
        /// "Nome". A pick in either field writes both the code and the name, which keeps the pair
        /// matched. A null selection returns early and leaves both fields unchanged.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtContaNome) {
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

            var parametroBuscaPorCodigo = new MeldeVel.UI.Sbo.ListaDeSelecaoParametroSboContaContabil("Codigo");
            var parametroBuscaPorNome = new MeldeVel.UI.Sbo.ListaDeSelecaoParametroSboContaContabil("Nome");

            txtContaCodigo.CriarListaDeSelecaoPara<ContaContabilDoSap>(this, todasListaDeSelecao, parametroBuscaPorCodigo, AntesDeSelecionarContaContabil, (o, s) => {
                try {
                    if (s.ObjetoSelecionado == null)
                        return;

                    txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                    txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                } catch (Exception ex) {
                    ShowMessageError(ex, false);
                }
            });

            txtContaNome.CriarListaDeSelecaoPara<ContaContabilDoSap>(this, todasListaDeSelecao, parametroBuscaPorNome, AntesDeSelecionarContaContabil, (o, s) => {
                try {
                    if (s.ObjetoSelecionado == null)
                        return;

                    txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                    txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                } catch (Exception ex) {
                    ShowMessageError(ex, false);
                }
            });
        }

        /// <summary>
        /// Runs before a lookup opens and points it at the contract company's database. If there is
        /// no company or database, it sets PararExecucao to stop the lookup, and the thrown message
        /// is shown through the catch. Null arguments are ignored.
        /// </summary>
        private void AntesDeSelecionarContaContabil(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArgs) {
            try {
                if (contaArgs == null)
                    return;

                if (_contratoBancario.EmpresaLocal?.BancoDeDados == null) {
                    contaArgs.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa.");
                }

                contaArgs.BancoDeDados = this._contratoBancario.EmpresaLocal.BancoDeDados;
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            try {
                DialogResult = DialogResult.Cancel;
                Close();
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// PreencherClasse runs first, so if copying the values fails, the error is shown,
        /// DialogResult is not set to OK and the form stays open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) {
            try {
                PreencherClasse();
                DialogResult = DialogResult.OK;
                Close();
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// After the control values are copied in, ContratoId is set from the contract's Codigo to
        /// tie the parameter record to its contract.
        /// </summary>
        private void PreencherClasse() {
            _formularioContratoParametroCustodiaDeCheque.PreencherPropriedades(_contratoBancario.ParametroCustodiaDeCheque);
            _contratoBancario.ParametroCustodiaDeCheque.ContratoId = _contratoBancario.Codigo;
        }

        /// <summary>
        /// A directory separator is appended to the chosen path, so the stored directory ends with
        /// one (for example C:\Rem becomes C:\Rem\).
        /// </summary>
        private void cmdDirectoryRemittence_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtDirectoryRemittance.EditValue = $"{fbd.SelectedPath}{Path.DirectorySeparatorChar}";
                }
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same as the remittance picker: the return directory is stored with a trailing separator.
        /// </summary>
        private void cmdDirectoryReturn_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtDirectoryReturn.EditValue = $"{fbd.SelectedPath}{Path.DirectorySeparatorChar}";
                }
            } catch (Exception ex) {
                ShowMessageError(ex, false);
            }
        }
    }
}
