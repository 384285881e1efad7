/*
 * A batch confirmation dialog for payment orders: the caller passes in a list of Boleto objects,
 * the grid shows them all selected, and on OK that same list is cleared and refilled with only the
 * rows still selected. The focused row becomes _boletoSelecionado, which the account combo, the
 * "Atualizar" button and the "Nova Conta" button all read and edit. Edits change the Boleto
 * objects themselves, so the caller sees them through its list. Every selection change recomputes
 * the total and drops rows that have no partner account. Cell colours flag rows with and without
 * an account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using ItemComboBox = MeldeVel.Service.Extencoes.ItemComboBox;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.OrdensDePagamentoADisposicao
{
    public partial class ConfirmacaoDeOpADisposicaoEmLoteForm : Obberel.UI.Form
    {
        private readonly ITodosOsTiposDeFormasDePagamentoBanco
            _todosOsTiposDeFormasDePagamentoBanco;

        /// <summary>
        /// Serves as both input and output. It is read to fill the grid, then cleared and refilled
        /// with the chosen rows in ButtonOK_Click.
        /// </summary>
        private readonly List<Boleto> _listaDePrevisao;

        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly ITodosOsBancos _todosOsBancos;
        /// <summary>
        /// Binds Boleto.CodigoContaDoForn to contaBancariaCombo. PreencherTela copies the boleto
        /// into the combo and PreencherPropriedades copies the combo back into the boleto.
        /// </summary>
        private IFormulario<Boleto> _formularioControle;
        /// <summary>
        /// Set only by GridViewOrdens_FocusedRowChanged, so it stays null until a row gets focus.
        /// </summary>
        private Boleto _boletoSelecionado;
        private readonly IPermissao _permissao;

        public ConfirmacaoDeOpADisposicaoEmLoteForm(
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            List<Boleto> listaDePrevisao,
            IServicoDoContrato servicoDoContrato,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
            ITodosOsBancos todosOsBancos)
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _listaDePrevisao = listaDePrevisao;
            _servicoDoContrato = servicoDoContrato;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _todosOsBancos = todosOsBancos;
            // Columns and grid event handlers must exist before data is bound. SelectAll inside
            // PreencherDaddos therefore already runs through the SelectionChanged handler, which
            // fills the total and unselects rows without an account.
            PrepararTela();
            PreencherDaddos();
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            cmdAtualizar.Click += CmdAtualizar_Click;
            novaContaBancariaDoPaceiroButton.Click+= NovaContaBancariaDoPaceiroButton_Click;
            WindowState = FormWindowState.Maximized;
        }


        private void NovaContaBancariaDoPaceiroButton_Click(object sender, EventArgs e)
        {
            try
            {
                // This check runs before the dialog is built, so the dialog is only reached if the
                // call returns without throwing. Anything thrown is shown by the catch below.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoNovaConta,
                        TipoDePermissaoEnum.IncluirAlterarOuExluirObjeto, true);
                       
                var contaBancariaDoFornecedorForm = this.Resolve<CriacaoDeContaBancariaDoFornecedorForm>();
                // Pre-fills the new account with the focused boleto's partner and bank, so the
                // account is created for that partner.
                contaBancariaDoFornecedorForm.ContaBancariaDoParceiro = new ContaBancariaDoParceiro()
                {
                    CodigoDoParceiro = _boletoSelecionado.CardCode,
                    CodigoDoBanco = _boletoSelecionado.CodigoBanco
                };
                contaBancariaDoFornecedorForm.InicieComportamento();
                if (contaBancariaDoFornecedorForm.ShowDialog(this) != DialogResult.OK)
                    return;
                var contaBancariaDoParceiro = contaBancariaDoFornecedorForm.ContaBancariaDoParceiro;
                // The boleto is updated first so that DefineEscolhasDasContas, which matches on
                // _boletoSelecionado.CodigoContaDoForn, can preselect the new account.
                // PreencherPropriedades then copies that combo choice back into the boleto.
                AtualizaContaBancariaNoBoletoSelecionado(contaBancariaDoParceiro);
                DefineEscolhasDasContas(_boletoSelecionado);
                _formularioControle.PreencherPropriedades(_boletoSelecionado);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Copies the account's code, bank, branch and number into the boleto. It also mirrors them
        /// into the payment method only when that method is an order-at-disposal. For any other
        /// method it returns before the grid column or the view is refreshed.
        /// </summary>
        private void AtualizaContaBancariaNoBoletoSelecionado(ContaBancariaDoParceiro contaBancaria)
        {
            if (contaBancaria == null) return;

            _boletoSelecionado.CodigoContaDoForn = contaBancaria.Codigo;
            _boletoSelecionado.CodigoBanco = contaBancaria.CodigoDoBanco;
            _boletoSelecionado.NumeroDaAgencia = contaBancaria.NumeroDaAgencia;
            _boletoSelecionado.NumeroDaConta = contaBancaria.NumeroDaConta;

            if (!(_boletoSelecionado.MeioDePagamento is MeioDePagamentoOrdemDePagamentoADisposicao meioOp)) return;

            meioOp.CodigoDoBanco = _boletoSelecionado.CodigoBanco;
            meioOp.NumeroDaAgencia = _boletoSelecionado.NumeroDaAgencia;
            meioOp.NumeroDaConta = _boletoSelecionado.NumeroDaConta;
            meioOp.CodigoDaContaDoFornecedor = _boletoSelecionado.CodigoContaDoForn;
            // Rebuilds the grid column's code-to-text list so that the new account's code shows as
            // text instead of a bare number.
            FormatarComComboContaDoParceiro();
            gridViewOrdens.RefreshData();
        }


        private void PrepararTela()
        {
            FormatarListaDeOrdemDePagamento();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, answering Yes still continues. The list is then cleared
                // and the form closes with OK and an empty list.
                if (gridViewOrdens.SelectedRowsCount <= 0)
                {
                    var result = MessageBox(
                        "Não foi selecionada nenhuma ordem de pagamento para ser gerada!\n" +
                        "Deseja continuar mesmo assim?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }

                _listaDePrevisao.Clear();
                // GetSelectedRows is called again on every pass and indexed by i. Selected rows
                // that are not a Boleto are skipped, so the list can come out shorter than
                // SelectedRowsCount.
                for (var i = 0; i < gridViewOrdens.SelectedRowsCount; i++)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    if (gridViewOrdens.GetRow(gridViewOrdens.GetSelectedRows()[i]) is Boleto boleto)
                    {
                        _listaDePrevisao.Add(boleto);
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }


        private void CmdAtualizar_Click(object sender, EventArgs e)
        {
            if (_boletoSelecionado == null) return;
            // This first pushes the combo choice into the boleto, then loads that account to copy
            // its bank, branch and number. If the code matches no account, only the code is
            // updated and the grid is not refreshed.
            _formularioControle.PreencherPropriedades(_boletoSelecionado);
            var contaBancariaDoParceiro = _todasAsContasBancariasDoParceiro
                .ObterPor(_boletoSelecionado.CodigoContaDoForn);
            if (contaBancariaDoParceiro == null) return;
            _boletoSelecionado.CodigoContaDoForn = contaBancariaDoParceiro.Codigo;
            _boletoSelecionado.CodigoBanco = contaBancariaDoParceiro.CodigoDoBanco;
            _boletoSelecionado.NumeroDaAgencia = contaBancariaDoParceiro.NumeroDaAgencia;
            _boletoSelecionado.NumeroDaConta = contaBancariaDoParceiro.NumeroDaConta;
            if (!(_boletoSelecionado.MeioDePagamento
                is MeioDePagamentoOrdemDePagamentoADisposicao meioOp)) return;
            meioOp.CodigoDoBanco = _boletoSelecionado.CodigoBanco;
            meioOp.NumeroDaAgencia = _boletoSelecionado.NumeroDaAgencia;
            meioOp.NumeroDaConta = _boletoSelecionado.NumeroDaConta;
            meioOp.CodigoDaContaDoFornecedor = _boletoSelecionado.CodigoContaDoForn;
            gridViewOrdens.RefreshData();
        }

        private void PreencherDaddos()
        {
            // Binds a new list holding the same Boleto objects. Clearing _listaDePrevisao in
            // ButtonOK_Click therefore does not empty the grid while the rows are being read back.
            gridOrdens.DataSource =
                _listaDePrevisao.ToList();
            gridViewOrdens.BestFitColumns();
            gridViewOrdens.SelectAll();
        }

        private void FormatarListaDeOrdemDePagamento()
        {
            // The CodigoContaDoForn column is defined in the chain below.
            // FormatarComComboContaDoParceiro looks that column up by name, so it has to run after
            // the chain.
            _formularioControle = this.DefinirControlesPara<Boleto>()
                .Para(c => c.CodigoContaDoForn, contaBancariaCombo);
            var listaTiposDeFormaDePagamento = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var listaContrato = _servicoDoContrato.ObterDicionarioComTodosOsContratos();
            // Clears the columns so the chain below defines the full column set from scratch.
            gridViewOrdens.Columns.Clear();
            gridViewOrdens
                .DefinirColunasCom<Boleto>()
                .IncluirCampo(c => c.CardCode, "Codigo do Parceiro")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CardName,"Nome do Parceiro")
                .IncluirCampo(c => c.CodigoContaDoForn,"Conta bancária do Parceiro")
                .IncluirCampo(c => c.DueDate, "Data do Pagamento")
                .IncluirCampo(c => c.BoeSum, "Total do Pagamento")
                .ComoDecimal(2)
                    .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.FormaDePagamentoBanco,"Forma de Pagamento banco")
                    .ComoCombo(listaTiposDeFormaDePagamento,c=>c.Key,c=>c.Value)
                .IncluirCampo(c => c.CodigoDoContrato,"Contrato de Pagamento")
                    .ComoCombo(listaContrato,c=>c.Key,c=>c.Value)
                .IncluirCampo(c => c.ItemDeFormulario,"Item de Formulário")
                .MultiSelecaoComCheckBox()
                .ExibirRodape();
            FormatarComComboContaDoParceiro();
            gridViewOrdens.CreateMenuExport();
            gridViewOrdens.CustomDrawCell += GridViewTransferencias_CustomDrawCell;
            gridViewOrdens.SelectionChanged += GridViewTransferencias_SelectionChanged;
            gridViewOrdens.FocusedRowChanged += GridViewOrdens_FocusedRowChanged;
            gridViewOrdens.BestFitColumns();
            gridViewOrdens.ImprimirNumeroDeLinhas();
        }

        private void FormatarComComboContaDoParceiro()
        {
            var listaContas = ObterDicionarioDeContasFormatadas();
            // Indexing by the field name "CodigoContaDoForn" relies on the column created for c =>
            // c.CodigoContaDoForn in FormatarListaDeOrdemDePagamento.
            var colunaConta = gridViewOrdens.Columns["CodigoContaDoForn"];
            colunaConta.ComoCombo("Key", "Value", listaContas);
        }

        private void GridViewOrdens_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Moving focus to a row that is not a Boleto keeps the previous
                // _boletoSelecionado. Errors go to the status bar instead of a dialog, since this
                // handler fires on every focus move.
                if (!(gridViewOrdens.GetFocusedRow() is Boleto boleto)) return;
                _boletoSelecionado = boleto;
                DefineEscolhasDasContas(boleto);
                _formularioControle.PreencherTela(_boletoSelecionado);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message, BoMessageTime.Forever, BoStatusBarMessageType.Erro);
            }
        }

        private void DefineEscolhasDasContas(Boleto boleto)
        {
            // The combo is emptied and its value reset first, so a partner with no accounts ends
            // up with a blank combo and the red label visible.
            contaBancariaCombo.Properties.Items.Clear();
            contaBancariaCombo.EditValue = null;
            var listaDasContas = _todasAsContasBancariasDoParceiro
                .ObterPor(boleto.CardCode, boleto.CodigoBanco, null)
                .OrderByDescending(c => c.ContaPadrao).ToList();
            contaBancariaCombo.PreencherComboCom(listaDasContas, c => c.Codigo, ObterDescricaoDaConta);

            foreach (var item in contaBancariaCombo.Properties.Items.Cast<ItemComboBox>())
            {
                // Matches on _boletoSelecionado rather than on the boleto argument; both callers
                // pass _boletoSelecionado. If no item matches, the combo stays empty.
                if (!EqualityComparer<object>.Default.Equals(item.Codigo, _boletoSelecionado.CodigoContaDoForn)) continue;
                contaBancariaCombo.SelectedItem = item;
                break;
            }
            naoHaContaCadastradaStatic.Visible = !listaDasContas.Any();
        }

        private string ObterDescricaoDaConta(ContaBancariaDoParceiro contaBancariaDoParceiro)
        {
            // An unknown bank code still yields a description, using a placeholder bank name.
            // Example: bank "X", branch 12, account 345 and no account name gives "X / Agência
            // [12] / Conta : 345 ".
            var banco = _todosOsBancos.ObterPor(contaBancariaDoParceiro.CodigoDoBanco)
                        ??  new Banco{Nome = "Banco não encontrado"} ;
            var descricao = $"{banco.Nome} " +
                            $"/ Agência [{contaBancariaDoParceiro.NumeroDaAgencia}] " +
                            $"/ Conta : {contaBancariaDoParceiro.NumeroDaConta} " +
                            $"{(string.IsNullOrEmpty(contaBancariaDoParceiro.NomeDaConta) ? string.Empty : "/ Nome : " + contaBancariaDoParceiro.NomeDaConta + " ")}";
            return descricao;
        }

        /// <summary>
        /// Builds the code-to-text list for the grid column from the accounts of every partner, not
        /// only the focused one. The bank fallback uses code "000" and name "&lt;SEM NOME&gt;".
        /// </summary>
        private List<KeyValuePair<int, string>> ObterDicionarioDeContasFormatadas()
        {
            var listaDeContas = _todasAsContasBancariasDoParceiro.ObterTodos();
            var bancos = _todosOsBancos.ObterTodos();
            Banco NomeDoBanco(string codigo)
            {
                return bancos.FirstOrDefault(c => c.Codigo == codigo)
                       ?? new Banco
                       {
                           Codigo = "000",
                           Nome = "<SEM NOME>"
                       };
            }

            string Descricao(ContaBancariaDoParceiro contaBancaria)
            {
                var nomeDoBanco = NomeDoBanco(contaBancaria.CodigoDoBanco).Nome;
                var descricao = $" {nomeDoBanco}  Agência: {contaBancaria.NumeroDaAgencia} / Conta: {contaBancaria.NumeroDaConta}" +
                                $"{(string.IsNullOrEmpty(contaBancaria.NomeDaConta) ? string.Empty : "/ Nome : " + contaBancaria.NomeDaConta + " ")}";
                return descricao;
            }

            // ToDictionary throws if two accounts share a Codigo. The dictionary is then turned
            // into a list of pairs for ComoCombo.
            var dicionarioDeContasFormatadas = listaDeContas
                .ToDictionary(c => c.Codigo, Descricao)
                .ToList();
            return dicionarioDeContasFormatadas;
        }

        private void GridViewTransferencias_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // Returns without touching the total when the sender is not a GridView or
                // GetSelectedRows gives null.
                if (!(sender is GridView grid) ||
                    !(grid.GetSelectedRows() is { } selectedRows)) return;
                var somaDosTotaisDasOpsAbertas = Convert.ToDecimal(0);
                foreach (var row in selectedRows)
                {
                    if (!(grid.GetRow(row) is Boleto boleto))
                        continue;
                    // Rows whose account code is zero or negative are unselected, so they can
                    // never reach _listaDePrevisao. Example: three selected rows with BoeSum 100,
                    // 50 and 30, where the third has code 0, give a total of 150 and leave two
                    // rows selected.
                    if (boleto.CodigoContaDoForn <= 0)
                    {
                        grid.UnselectRow(row);
                        continue;
                    }
                    somaDosTotaisDasOpsAbertas += boleto.BoeSum;
                }

                totalSelecionadoEdit.Value = somaDosTotaisDasOpsAbertas;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void GridViewTransferencias_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Invalid row handles, such as the grid's special rows, keep their default colour.
                if (sender is GridView gridView && !gridView.IsValidRowHandle(e.RowHandle)) return;
                var ordemDePagamento = (sender as GridView)?.GetRow(e.RowHandle) as Boleto;
                ((CustomDrawEventArgs)e).Appearance.BackColor =
                    ordemDePagamento?.CodigoContaDoForn != 0 ? Color.LightGreen : Color.OrangeRed;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
