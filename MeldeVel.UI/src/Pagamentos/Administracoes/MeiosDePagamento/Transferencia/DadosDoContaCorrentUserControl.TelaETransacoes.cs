/*
 * Drives the bank-transfer payment panel by filling the screen from the payment's installments,
 * reading the chosen contract and bank payment form back into `_transferencia`, and choosing which
 * transfer-type options show and are checked. `PreencherTela` pushes totals, a suggested
 * observation and the risk flag into `_transferencia`, then hands it to
 * `_formularioDeTransferencia` and fills the beneficiary. `PreencherPropriedades` goes the other
 * way and needs a contract code in `codigoDoContratoEdit`. The account-based
 * `DefinirTransacoesDisponiveis` runs `PreencherPropriedades` first, so the transfer holds the
 * current contract before it is asked which transfer types apply.
 */
using Ninject;
using System;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using AutorizacaoDeUsuario = MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros;
using Obberel.Framework;

using Obberel.UI;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Service.Extencoes;
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class DadosDoContaCorrentUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        public void PreencherTela()
        {
            _transferencia.TotalDoPagamento =
                Pagamento.Parcelas.Sum(c => c.TotalDoPagamento);

            _transferencia.TotalDescontos =
                Pagamento.Parcelas.Sum(c => c.ValorDoDesconto);
            if (_parametro != null && _parametro.SugerirObservacaoDoumentoNaPrevisao)
            {
                // Distinct non-empty installment observations are joined with ", ", in order of
                // first appearance; installments "A", "", "A", "B" give "A, B".
                var observacao = string.Join(", ", (Pagamento.Parcelas.Where(x => !string.IsNullOrEmpty(x.Observacao)).GroupBy(x => x.Observacao)).Select(x => x.Key));
                _transferencia.Observacoes = observacao;
            }

            // False when no contract is selected, as well as when the contract does not suggest
            // it.
            _transferencia.PermitirRiscoSacado = _contratoSelecionado != null && _contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;

            _formularioDeTransferencia.PreencherTela(_transferencia);
            PreencherBeneficiario();
        }

        public void PreencherPropriedades()
        {
            // The edit text is the gate, even when the contract itself will come from
            // `_contratoSelecionado`.
            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text))
                throw new Exception("Nenhum contrato foi selecionado!");

            _formularioDeTransferencia.PreencherPropriedades(_transferencia);

            if (_transferencia == null) return;

            _transferencia.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)
                                                   (formaDePagamentoBancoCombo.ObterCodigo<int>(0) != 0
                                                       ? formaDePagamentoBancoCombo.ObterCodigo<int>(0)
                                                       : (int)0);
            // A transfer carries no boleto data, so the boleto type is set to `Nenhum` and the
            // segment to the enum's default.
            _transferencia.TipoDoBoleto = TiposDeMeioDePagamentoBoleto.Nenhum.To<int>();
            _transferencia.SegmentoDoBoleto = default(TipoSegmentoDeBoletoEnum);
            _transferencia.Contrato = ObterContratoSelecionado();
        }

        private ContratoBancarioDePagamento ObterContratoSelecionado()
        {
			// A loaded contract with a positive code is returned without a service lookup; an
			// empty edit or the text "0" yields a blank contract.
			if(_contratoSelecionado?.Codigo > 0)
			{
				return _contratoSelecionado;
			}
            else if (string.IsNullOrEmpty(codigoDoContratoEdit.Text) || codigoDoContratoEdit.Text.Equals(decimal.Zero.To<int>().ToString())) return new ContratoBancarioDePagamento();
			// Otherwise the contract is loaded by the code typed in the edit, and
			// `Convert.ToInt32` throws `FormatException` on non-numeric text; the description
			// comes from `_dicionarioDeTodosOsContratos` under the same code.
			ContratoBancarioDePagamento contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), true);
			contratoBancarioDePagamento.Descricao = _dicionarioDeTodosOsContratos[Convert.ToInt32(codigoDoContratoEdit.Text)].Value;
			return contratoBancarioDePagamento;
        }

        private ContaBancariaDoParceiro ObterContaSelecionada()
        {
            var itemComboBoxComFuncao = contaBancariaDoFornecedorCombo.SelectedItem as ItemComboBoxComFuncao<ContaBancariaDoParceiro>;
            // Throws both when nothing is selected and when the selected item holds no account.
            if (itemComboBoxComFuncao?.Item == null) throw new Exception("Não há conta cadastrada para o fornecedor");
            return itemComboBoxComFuncao.Item;
        }

        private void novaContaBancariaDoPaceiroButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the permission check, form resolution or dialog is shown by
                // the catch below.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoNovaConta,
                    TipoDePermissaoEnum.Transacao, true);

                var form = this.Resolve<CriacaoDeContaBancariaDoFornecedorForm>();
                form.ContaBancariaDoParceiro = new ContaBancariaDoParceiro
                {
                    CodigoDoParceiro = Pagamento.CardCode
                };
                form.InicieComportamento();
                // Only an OK result reloads the account choices, so a cancelled dialog leaves the
                // combo as it was.
                if (form.ShowDialog(AdministracaoPagamentoForm) != DialogResult.OK) return;

                DefineEscolhasDasContas();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void DefinirTransacoesDisponiveis(ContaBancariaDoParceiro contaBancariaDoParceiro)
        {
            // Can throw when no contract code is entered; it also refreshes
            // `_transferencia.Contrato` before the available types are computed from it.
            PreencherPropriedades();

            var tiposDeTransferencias = _transferencia.ObterTiposTransacoesDisponiveis(_todosOsContratos, _todoAsContasBancariasDoParceiro);
            DefinirTransacoesDisponiveis(tiposDeTransferencias.ToArray());
            // Order matters: hidden options are unchecked first, then a lone visible option is
            // checked.
            DesmarqueSeNaoEstiverVisivel(tedCipOption, docOption, creditoEmContaOption, pixProprioBancoOption, pixOutroBancoOption);
            MarqueAutomaticamenteSeTiverSomenteUmVisivel(tedCipOption, docOption, creditoEmContaOption, pixProprioBancoOption, pixOutroBancoOption);
            DefineEscolhasDeFinalidades();

            // With a Pix key, the Pix options are checked when available; without one,
            // credit-in-account and TED are checked instead.
            if (!string.IsNullOrEmpty(contaBancariaDoParceiro.ChavePix))
            {
                pixProprioBancoOption.Checked = tiposDeTransferencias
                    .Any(x =>x == TiposDeTransferenciaEnum.PixProprioBanco);
                pixOutroBancoOption.Checked = tiposDeTransferencias
                    .Any(x => x == TiposDeTransferenciaEnum.PixOutroBanco);
            }
            else
            {
                creditoEmContaOption.Checked = tiposDeTransferencias
                    .Any(x => x == TiposDeTransferenciaEnum.CreditoEmConta);
                tedCipOption.Checked = tiposDeTransferencias
                    .Any(x => x == TiposDeTransferenciaEnum.Ted);
            }
        }

        private static void MarqueAutomaticamenteSeTiverSomenteUmVisivel(params OptionBtn [] optionsButtons)
        {
            // For example, if only `docOption` is visible it is checked; with zero or several
            // visible, nothing changes.
            var itemsVisiveis = optionsButtons.Where(c => c.Visible).ToList();
            if (itemsVisiveis.Count == 1)
            {
                itemsVisiveis[0].Checked = true;
            }
        }

        private void DefinirTransacoesDisponiveis(params TiposDeTransferenciaEnum[] tiposDeTransferencias)
        {
            // TED and DOC only get their visibility set here, while credit-in-account and both Pix
            // options are also checked whenever they are available.
            tedCipOption.Visible = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.Ted);
            docOption.Visible = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.Doc);
            creditoEmContaOption.Visible = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.CreditoEmConta);
            creditoEmContaOption.Checked = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.CreditoEmConta);

            pixProprioBancoOption.Visible = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.PixProprioBanco);
            pixProprioBancoOption.Checked = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.PixProprioBanco);

            pixOutroBancoOption.Visible = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.PixOutroBanco);
            pixOutroBancoOption.Checked = tiposDeTransferencias.Any(c => c == TiposDeTransferenciaEnum.PixOutroBanco);
        }

        private static void DesmarqueSeNaoEstiverVisivel(params OptionBtn[] optionsButtons)
        {
            foreach (var optionsButton in optionsButtons)
            {
                // Only options that are both hidden and checked are touched, so visible choices
                // keep their state.
                if (!optionsButton.Visible && optionsButton.Checked)
                {
                    optionsButton.Checked = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` holds the designer-created components and is disposed only on an
            // explicit dispose, before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
