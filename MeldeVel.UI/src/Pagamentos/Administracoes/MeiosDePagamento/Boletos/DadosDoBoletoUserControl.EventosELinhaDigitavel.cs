/*
 * Runs the boleto form's event handlers. A pasted or typed linha digitável, or a bar code
 * confirmed with Enter, is parsed by `_linhaDigitavelDoBoleto`. The dependent fields (bank, due
 * date, amount, bar code, boleto kind, segment and bank payment forms) are then cleared and
 * refilled from that parse and from `_parametro`, `_contratoSelecionado` and the parcelas of
 * `Pagamento`. Helper fillers for beneficiary, form item, receita code and FGTS identifier read
 * the first parcela that has a usable value. Two checkboxes switch input between the line field
 * and the bar-code field, and the line field is only validated when the user leaves it with Tab.
 */
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    using MeldeVel.Dominio.Bancos;
    using MeldeVel.Dominio.Parceiros;
    using MeldeVel.Dominio.Pagamentos.Administracoes;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
    using MeldeVel.Dominio.Pagamentos.Contratos;
    using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
    using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
    using MeldeVel.Dominio.Pagamentos.Parametros;
    using MeldeVel.Dominio.Pagamentos.Parcelas;
    using MeldeVel.Dominio.Sbo.ItensDeFormulario;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
    using MeldeVel.UI.Pagamentos.Extensoes;
    using Obberel.UI;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CheckBox = Obberel.UI.CheckBox;

    public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        #region Eventos

        private void ChkPermitirPagaBoletoMultaJuros_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as CheckBox;
            if (control == null) return;

            // Only unlocks the amount; unchecking does not set ReadOnly back, so the lock is
            // restored only when the line handler recomputes
            // `valorDoBoletoEdit.Properties.ReadOnly`.
            if (_parametro.NaoPermitirAlterarMultasJuros == true && control.Checked == true)
            {
                valorDoBoletoEdit.Properties.ReadOnly = false;
            }
        }

        private void LinhaDigitavalEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Remembers whether the last key pressed in the line field was Tab, so
            // `LinhaDigitavalEdit_Validating` checks the line only on a Tab exit; leaving by mouse
            // click or another key skips the check.
            _ehParaValidar = e.KeyCode == Keys.Tab;
        }

        private void LinhaDigitavalEdit_Validating(object sender, CancelEventArgs e)
        {
            if (!_ehParaValidar) return;

            var control = sender as EditText;
            if (control == null) return;

            if (string.IsNullOrEmpty(control.EditValue?.ToString())) return;

            // The text is trimmed and stripped of spaces and symbols before parsing, so a
            // formatted line such as one with dots and blanks is reduced to its bare characters.
            _linhaDigitavelDoBoleto.LinhaDigitavel = control.EditValue.ToString().Trim().RemovaEspacos().RemovaSimbolos();

            if (!_linhaDigitavelDoBoleto.LinhaEhValida)
            {
                // Setting Cancel during Validating keeps focus in the field until a line that
                // `LinhaEhValida` accepts is entered.
                e.Cancel = !_linhaDigitavelDoBoleto.LinhaEhValida;
            }
        }

        private void PreencherBeneficiario()
        {
            // Uses the supplier code of the first parcela, or an empty string when there are no
            // parcelas, as the default beneficiary source.
            var parcelaComBeneficiario = Pagamento.Parcelas?.FirstOrDefault()?.CodigoFornecedor ?? "";

            ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, parcelaComBeneficiario, out int CodigoBeneficiario);

            UsarBeneficiarioNotaSeNecessario();
        }

        private void UsarBeneficiarioNotaSeNecessario()
        {
            // With no parameters, or when paying a third party from the document is not allowed,
            // the beneficiary chosen by `PreencherBeneficiario` stays as it is.
            if (_parametro == null || !_parametro.PermitirInformarPagamentoTerceiroDocumento) return;

            // Collects the distinct beneficiary codes above zero across all parcelas; for example,
            // codes 0, 5, 5 and 7 give the list 5, 7.
            var codigosBeneficiariosNaParcela = Pagamento.Parcelas.Where(x => (decimal)x.BeneficiarioDePagamento > 0)
                                                                  .GroupBy(p => p.BeneficiarioDePagamento)
                                                                  .Select(s => s.Key)
                                                                  .ToList();

            var beneficiariosNoBanco = _todosOsParceiroContato.ObterPor(codigosBeneficiariosNaParcela);

            if (!beneficiariosNoBanco.Any())
            {
                // When none of those codes exists as a partner contact, the combo is set to code
                // 0.
                ExtensoesDeComboSimples.AtribuirElementoPorCodigo(cbBeneficiario, 0);
                return;
            }

            var parcelaComBeneficiario = Pagamento.Parcelas.FirstOrDefault(x => (decimal)x.BeneficiarioDePagamento > 0);

            if (parcelaComBeneficiario == null) return;

            // The contact is matched by name against the first parcela with a beneficiary, with a
            // null parcela name compared as an empty string; if no name matches, the combo keeps
            // its current selection.
            var beneficiarioDaParcela = beneficiariosNoBanco.FirstOrDefault(p => p.NomeDoContato == (parcelaComBeneficiario.NomeBeneficiarioDePagamento ?? ""));
            if (beneficiarioDaParcela != null)
            {
                // The items are cleared and refilled from this parcela's supplier code before
                // selecting, so the contact's code can be found in the combo.
                cbBeneficiario.Properties.Items.Clear();
                ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, parcelaComBeneficiario.CodigoFornecedor, out int CodigoBeneficiario);
                ExtensoesDeComboSimples.AtribuirElementoPorCodigo(cbBeneficiario, beneficiarioDaParcela.Codigo);
            }
        }

        private void PreencherItensDeFormulario()
        {
            if (_parametro == null || !_parametro.DefinirItemDeFormulario)
            {
                itemDeFormulariotxt.Visible = false;
                ItemFormularioCombo.Visible = false;
                return;
            }

            var formularios = _todosOsSboItensDeFormulario.ObterTodos();
            // A "Não Informado" entry with code 0 is put first, so the combo always has a "none"
            // choice.
            formularios.Insert(0, new SboItensDeFormulario { Codigo = 0, Descricao = "Não Informado" });

            ItemFormularioCombo.Properties.Items.Clear();
            formularios.ForEach(f =>
            {
                ItemFormularioCombo.ValidValues.Add(f.Codigo, f.Descricao);
            });

            // A form item already stored on any parcela wins over the contract's default; the
            // contract default is used only when no parcela has an item above zero.
            decimal formularioNasParcelas = Pagamento.Parcelas.FirstOrDefault(x => x.ItemDeFormulario > 0)?.ItemDeFormulario ?? 0;

            if (formularioNasParcelas > 0)
            {
                ItemFormularioCombo.Select(formularioNasParcelas, BoSearchKey.psk_ByValue);
            }
            else if ((_contratoSelecionado?.ItemDeFormularioPadrao ?? 0) > 0)
            {
                ItemFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao, BoSearchKey.psk_ByValue);
            }
        }

        private void PreencherCodigoDaReceitaEIdentificadorFgts()
        {
            // Takes the first non-empty value across the parcelas; if none has one, the edit keeps
            // whatever it already shows.
            var codigoDaReceitaNaParcela = Pagamento.Parcelas.FirstOrDefault(x => !string.IsNullOrEmpty(x.CodigoDaReceita))?.CodigoDaReceita ?? string.Empty;
            if (!string.IsNullOrEmpty(codigoDaReceitaNaParcela))
                codigoDaReceitaEdit.EditValue = codigoDaReceitaNaParcela;

            var identificadorFgtsNaParcela = Pagamento.Parcelas.FirstOrDefault(x => !string.IsNullOrEmpty(x.IdentificadorFgts))?.IdentificadorFgts ?? string.Empty;
            if (!string.IsNullOrEmpty(identificadorFgtsNaParcela))
                identificadorFgtsEdit.EditValue = identificadorFgtsNaParcela;
        }

        private void FormaDePagamentoBancoCombo_EditValueChanged(object sender, EventArgs e)
        {
            // `ObterCodigoGenerico` is given 0 as its default, and 0 means no segment chosen, so
            // nothing changes; a sender that is not a `ComboBoxSimple` yields null, which is not
            // 0, and so falls through to the else branch, where it hides all four fields.
            var codigoDosegmento = (sender as ComboBoxSimple)?.ObterCodigoGenerico<int>(0);
            if (codigoDosegmento == 0) return;

            if (codigoDosegmento == TiposDeFormaDePagamentoBancoEnum.Tributos.To<int>())
            {
                // For Tributos the receita code is shown and capped at 6 characters, and the FGTS
                // identifier is hidden.
                codigoDaReceitaEdit.Properties.MaxLength = 6;
                codigoDaReceitaEdit.Visible = codigoDaReceitaStatic.Visible = true;
                identificadorFgtsEdit.Visible = identificadorFgtsStatic.Visible = false;
            }
            else
            {
                // Outside Tributos, the receita and FGTS fields appear together only for the FGTS
                // segment; any other segment hides all four.
                codigoDaReceitaEdit.Visible = codigoDaReceitaStatic.Visible = identificadorFgtsEdit.Visible = identificadorFgtsStatic.Visible = codigoDosegmento == TiposDeFormaDePagamentoBancoEnum.FGTS.To<int>();
            }
        }

        private void CodigoDeBarrasEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Enter) return;
                // A null `EditValue`, or a sender that is not an `EditText`, throws here and is
                // reported through the catch below.
                var codigoDeBarras = ((EditText)sender).EditValue.ToString();
                if (string.IsNullOrEmpty(codigoDeBarras)) return;

                _linhaDigitavelDoBoleto.CodigoDeBarras = codigoDeBarras;

                // Every field that came from an earlier line is cleared before the new line is
                // generated, so no stale bank, dates or amount remain if generation fails.
                boletoBancarioOption.Checked = false;
                boletoConcessionariaOption.Checked = false;
                linhaDigitavalEdit.EditValue = string.Empty;
                bancoEdit.EditValue = string.Empty;
                nomeDoBancoEdit.EditValue = string.Empty;
                oberservacoesEdit.EditValue = string.Empty;
                vencimentoEdit.EditValue = null;               
                vencimentoEdit.EditValue = null;
                dataDoPagamentoEdit.EditValue = null;
                valorDoBoletoEdit.EditValue = null;

                _linhaDigitavelDoBoleto.GeraLinhaDigitavel();

                // The line generated from the bar code is written back into the line field.
                linhaDigitavalEdit.EditValue = _linhaDigitavelDoBoleto.LinhaDigitavel;
            }
            catch (Exception ex)
            {
                AdministracaoPagamentoForm.ShowMessageError(ex);
            }
        }

        private void ckbLinha_CheckedChanged(object sender, EventArgs e)
        {
            linhaDigitavalEdit.Enabled = ((CheckBox)sender).Checked;
            codigoDeBarrasEdit.Enabled = !((CheckBox)sender).Checked;
            // The two checkboxes stay mutually exclusive. When both change handlers are active,
            // the box being set receives the value it already has, so the cross-update stops after
            // one round.
            ckbBarras.Checked = !((CheckBox)sender).Checked;

            if (((CheckBox)sender).Checked)
                linhaDigitavalEdit.Focus();
        }

        private void ckbBarras_CheckedChanged(object sender, EventArgs e)
        {
            linhaDigitavalEdit.Enabled = !((CheckBox)sender).Checked;
            codigoDeBarrasEdit.Enabled = ((CheckBox)sender).Checked;
            // The bar-code field is also made editable only while bar-code input is selected.
            codigoDeBarrasEdit.Properties.ReadOnly = !((CheckBox)sender).Checked;
            ckbLinha.Checked = !((CheckBox)sender).Checked;

            if (((CheckBox)sender).Checked)
                codigoDeBarrasEdit.Focus();
        }

        private void EditorDeLinhaDigitacalDoBoleto_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // A null new value leaves every field untouched; any other value, including an
                // empty one, resets the form below.
                if (e.NewValue == null) return;

                _linhaDigitavelDoBoleto.LinhaDigitavel = e.NewValue.ToString().Trim().RemovaEspacos().RemovaSimbolos();

                boletoBancarioOption.Checked = false;
                boletoConcessionariaOption.Checked = false;
                codigoDeBarrasEdit.EditValue = string.Empty;
                bancoEdit.EditValue = string.Empty;
                nomeDoBancoEdit.EditValue = string.Empty;
                oberservacoesEdit.EditValue = string.Empty;
                vencimentoEdit.EditValue = null;              
                vencimentoEdit.EditValue = null;
                dataDoPagamentoEdit.EditValue = null;
                valorDoBoletoEdit.EditValue = null;
                lbBeneficiario.Visible = cbBeneficiario.Visible = true;

                // The form-item controls are reshown according to `_parametro`, since
                // `PreencherItensDeFormulario` may have hidden them earlier.
                itemDeFormulariotxt.Visible = ItemFormularioCombo.Visible = _parametro != null && _parametro.DefinirItemDeFormulario;

                DefinirFormatacaoDaLinha(e.NewValue.ToString());

                // A valid line locks the bar-code field, because the bar code is then filled from
                // the parsed line.
                codigoDeBarrasEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.LinhaEhValida;

                if (!_linhaDigitavelDoBoleto.LinhaEhValida)
                {
                    // An invalid or partial line hides the boleto controls and stops, leaving the
                    // fields cleared above empty.
                    OcultarControlesDeBoleto();
                    return;
                }

                // Each option is both checked and shown only when it matches the parsed kind, so
                // exactly one option is visible for a recognised kind.
                boletoBancarioOption.Checked = boletoBancarioOption.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario;
                boletoConcessionariaOption.Checked = boletoConcessionariaOption.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoConcessionaria;

                PreparaControlesBoleto();
                PreparaControlesBoletoArrecadacao();

                // The due date is locked only when the boleto carries one, a contract is selected,
                // and that contract does not allow overdue boletos; with no contract the date
                // stays editable.
                vencimentoEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.BoletoTemVencimento && _contratoSelecionado != null && !_contratoSelecionado.NaoBloquearBoletoVencido;

                bancoEdit.EditValue = _linhaDigitavelDoBoleto.CodigoDoBanco;
                // An unknown bank code still fills the name field, with "Banco não cadastrado".
                Banco banco = (_todosOsBancos.ObterPor(_linhaDigitavelDoBoleto.CodigoDoBanco) ?? new Banco { Nome = "Banco não cadastrado" });
                nomeDoBancoEdit.Text = banco.Nome;

                if (_linhaDigitavelDoBoleto.BoletoTemVencimento)
                {
                    vencimentoEdit.EditValue = _linhaDigitavelDoBoleto.DataDeVencimento;
                    // DateTime.MinValue marks "no suggested payment date", in which case the
                    // payment date defaults to the due date.
                    if (AdministracaoPagamentoForm.DataDePagamentoSugestao != DateTime.MinValue)
                    {
                        dataDoPagamentoEdit.DateTime = AdministracaoPagamentoForm.DataDePagamentoSugestao;
                    }
                    else
                    {
                        dataDoPagamentoEdit.EditValue = _linhaDigitavelDoBoleto.DataDeVencimento;
                    }
                }
                // An amount encoded in the line locks the amount field; a line without one leaves
                // it editable and marks the boleto as having no value.
                valorDoBoletoEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.BoletoTemValor;
                _meioDePagamentoBoleto.BoletoSemValor = !_linhaDigitavelDoBoleto.BoletoTemValor;
                if (_linhaDigitavelDoBoleto.BoletoTemValor)
                {
                    valorDoBoletoEdit.EditValue = _linhaDigitavelDoBoleto.ValorDoBoleto;
                }

                // This runs after the lock above so that, with the parameter set and the checkbox
                // ticked, the amount stays editable for fines and interest.
                if (_parametro != null && _parametro.NaoPermitirAlterarMultasJuros == true && chkPermitirPagaBoletoMultaJuros.Checked == true)
                {
                    valorDoBoletoEdit.Properties.ReadOnly = false;
                }

                codigoDeBarrasEdit.EditValue = _linhaDigitavelDoBoleto.CodigoDeBarras;

                if (_parametro != null && _parametro.SugerirDescontoPorInstrucao)
                    ckbDescontoPorInstrucao.Checked = Pagamento.Parcelas.Sum(c => c.ValorDoDesconto) > 0;

                if (_parametro != null && _parametro.SugerirObservacaoDoumentoNaPrevisao)
                {
                    // Distinct non-empty observations are joined with ", ", so "A", "B" and "A"
                    // give "A, B".
                    string observacoesNaParcela = string.Join(", ", Pagamento.Parcelas.Where(x => !string.IsNullOrEmpty(x.Observacao)).Select(x => x.Observacao).GroupBy(x => x).Select(x => x.Key));
                    _meioDePagamentoBoleto.Observacao = observacoesNaParcela;
                    oberservacoesEdit.EditValue = observacoesNaParcela;
                }

                // The fines-and-interest box is ticked only when the parameter requests it and at
                // least one parcela has late interest or a fine above zero.
                bool estaConfigurado = _parametro != null && _parametro.InstrucaoJurosEMultaPadrao && (Pagamento.Parcelas.Any(x => x.ValorDoJurosMora > 0) || Pagamento.Parcelas.Any(x => x.ValorMulta > 0));
                chkPermitirPagaBoletoMultaJuros.Checked = estaConfigurado;

                ExibirControlesDoBoleto();
            }
            catch (Exception exception)
            {
                AdministracaoPagamentoForm.ShowMessageError(exception);
            }
        }
        #endregion

        #region Preenher campos e bloqueio de edição

        private void PreparaControlesBoleto()
        {
            // Concessionária boletos show the bank-payment-form and segment controls and need
            // nothing more here; bancário boletos continue with the CNAB400 setup.
            formaDePagamentoBancoCombo.Visible = formaDePagamentoBancoStatic.Visible = segmentoBoletoCombo.Visible = _linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoConcessionaria;
            if (_linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoConcessionaria) return;

            PreencherSegmentoDoBoleto(TipoSegmentoDeBoletoEnum.CNAB400);
            var filtros = ContruaListaDeFiltro(TiposDeMeioPagamento.Boleto, TipoSegmentoDeBoletoEnum.CNAB400);
            // Maps each linked bank payment form, as an int, to its link code; ToDictionary throws
            // if two links share the same form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtros).ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);
            // Keeps only the bank payment-form types that have a link for Boleto and CNAB400.
            var formasPagtoBanoisPorCodigo = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos().Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();
            PreecherFormaDePagamentoBanco(formasPagtoBanoisPorCodigo);

            // The combo is filled but disabled, so for bancário boletos the user cannot choose
            // another form.
            formaDePagamentoBancoCombo.Enabled = false;
        }

        #endregion

        #region Metodos

        private string ObterBancoDaLinhaDigitavel(LinhaDigitavelDoBoleto linhaDigitavelDoBoleto)
        {
            // Returns the first three characters of the line, or an empty string when the line is
            // null; a non-null line shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException.
            return linhaDigitavelDoBoleto.LinhaDigitavel?.Substring(0, 3) ?? String.Empty;
        }
        #endregion
    }
}
