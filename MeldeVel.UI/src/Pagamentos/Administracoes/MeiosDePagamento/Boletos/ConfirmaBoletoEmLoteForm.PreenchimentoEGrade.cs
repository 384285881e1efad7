/*
 * Loads the combos of the batch boleto confirmation form, sets up the boleto grid and keeps the
 * detail controls in step with the focused grid row. FormatarControlesDoFormulario binds Boleto
 * properties to the edit controls in _formularioControle, loads banks and contracts, defines the
 * grid columns and subscribes the three grid handlers. Focusing a row stores that boleto in
 * _boletoSelecionado, which PreencherBeneficiario and UsarBeneficiarioNotaSeNecessario then read,
 * so they need a focused row first. Checking rows totals the BoeSum of the valid boletos, and each
 * cell is colored by the row's validity.
 */
using System.Drawing;
using System.Linq;
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Pagamentos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;

public partial class ConfirmaBoletoEmLoteForm
{
    private void PreencherItensDeFormulario()
    {
        // With no parameter, or one that does not ask for a form item, the label and combo are
        // hidden and nothing is loaded.
        if (_parametro == null || !_parametro.DefinirItemDeFormulario)
        {
            this.itemDeFormulariotxt.Visible = false;
            this.ItemFormularioCombo.Visible = false;
            return;
        }

        var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
        // An entry with only Descricao set is put first, so the combo offers a "not informed"
        // choice.
        itensDeFormulario.Insert(0, new MeldeVel.Dominio.Sbo.ItensDeFormulario.SboItensDeFormulario { Descricao = "Não Informado"});
        this.ItemFormularioCombo.Properties.Items.Clear();
        this.ItemFormularioCombo.PreencherComboCom(itensDeFormulario, c => c!.Codigo, c => c!.Descricao);
        
        // The ?. makes a null batch parameter compare as false, so a preset is applied only for a
        // positive code.
        if(_parametroParaBoletoEmLote?.ItemDeFormulario > 0)
            this.ItemFormularioCombo.AtribuirElementoPorCodigo(_parametroParaBoletoEmLote.ItemDeFormulario);
    }

    private void PreencherBeneficiario()
    {
        // A null CardCode is passed on as an empty string.
        var cardCodeDoFornecedorDoBoleto = _boletoSelecionado.CardCode ?? "";
        // The helper fills the label and combo and returns a default beneficiary code through the
        // out parameter.
        ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, cardCodeDoFornecedorDoBoleto, out int codigoDoBeneficiario);

        // A positive beneficiary already stored on the boleto takes precedence over the helper's
        // default.
        if(_boletoSelecionado.BeneficiarioDePagamento > 0)
            codigoDoBeneficiario = _boletoSelecionado.BeneficiarioDePagamento;

        this.cbBeneficiario.AtribuirElementoPorCodigo(codigoDoBeneficiario);

        // This may replace the selection just made with the supplier named on an installment.
        UsarBeneficiarioNotaSeNecessario();
    }

    private void UsarBeneficiarioNotaSeNecessario()
    {
        // The override only applies when the parameter allows informing payment to a third party
        // on the document.
        if (_parametro is null || _parametro.PermitirInformarPagamentoTerceiroDocumento is false) return;
        
        // verificar se a nota do boleto é destinada a outro fornecedor
        var codigosDosFornecedores = _boletoSelecionado.Parcelas.Where(x => x.BeneficiarioDePagamento > 0).GroupBy(b => b.BeneficiarioDePagamento).Select(s => s.Key)
            .ToList();
        
        // Lookup by the distinct positive BeneficiarioDePagamento codes of the installments; the
        // list may be empty.
        var fornecedores = _todosOsParceiroContato.ObterPor(codigosDosFornecedores);
        if (!fornecedores.Any())
        {
            // When no supplier is found, the selection is reset to code 0, replacing what
            // PreencherBeneficiario chose.
            var codigoDoBeneficiario = 0;
            this.cbBeneficiario.AtribuirElementoPorCodigo(codigoDoBeneficiario);
            return;
        }
        
        // Only the first installment with a beneficiary is used; any others are not looked at.
        var parcelaComBeneficiario = _boletoSelecionado.Parcelas.FirstOrDefault(x => x.BeneficiarioDePagamento > 0);
        if (parcelaComBeneficiario is null) return;

        // The match is by contact name against the installment's beneficiary name, where a null
        // name counts as an empty string.
        var beneficiario = fornecedores.FirstOrDefault(p =>
            p.NomeDoContato == (parcelaComBeneficiario.NomeBeneficiarioDePagamento ?? ""));
        
        if (beneficiario is null) return; // não foi encontrado um fornecedor, comportamento padrão

        // The combo is cleared and refilled for the installment's supplier, and the matched
        // contact's Codigo is selected.
        this.cbBeneficiario.Properties.Items.Clear();
        ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, parcelaComBeneficiario.CodigoFornecedor, out int codigoDoBeneficiari);   
        this.cbBeneficiario.AtribuirElementoPorCodigo(beneficiario.Codigo);
    }

    private void FormatarControlesDoFormulario()
    {
        // Both radio options map to TipoMeioPagamento. Bancario is checked when the value is 1 and
        // concessionaria when it is 2. Writing back, a checked option sets its number and an
        // unchecked one keeps the current value. For example, a value of 2 checks concessionaria;
        // if bancario is then checked, the value written back is 1.
        _formularioControle = this.DefinirControlesPara<Dominio.Pagamentos.Administracoes.Boletos.Boleto>()
            .Para(c => c.LinhaDigitavel, this.linhaDigitavalEdit)
            .Para(c => c.CodigoBarras, this.codigoDeBarrasEdit)
            .Para(c => c.CodigoBanco, this.bancosCombo)
            .Para(c => c.TipoMeioPagamento, this.boletoBancarioOption)
            .ValorParaControle(c => c.TipoMeioPagamento == 1)
            .ValorParaClasse(c => this.boletoBancarioOption.Checked ? 1 : c.TipoMeioPagamento)
            .Para(c => c.TipoMeioPagamento, this.boletoConcessionariaOption)
            .ValorParaControle(c => c.TipoMeioPagamento == 2)
            .ValorParaClasse(c => this.boletoConcessionariaOption.Checked ? 2 : c.TipoMeioPagamento)
            .Para(c => c.DueDate, this.vencimentoEdit)
            .Para(c => c.SegmentoDoBoleto, this.segmentoBoletoCombo)
            .Para(c => c.CodigoDoContrato, this.contratoCombo)
            .Para(c => c.Observacao, this.observacoesEdit)
            .Para(c => c.PmntDate, this.dataDoPagamentoEdit)
            .Para(c => c.BoeSum, this.valorDoBoletoEdit)
            .Para(c => c.CodigoDaReceita, this.codigoDaReceitaEdit)
            .Para(c => c.IdentificadorFgts, this.identificadorFgtsEdit)
            .Para(c => c.DescontoPorInstrucao, this.ckbDescontoPorInstrucao)
            .Para(c => c.PermitirPagaBoletoMultaJuros, this.chkPermitirPagaBoletoMultaJuros)
            .Para(c => c.ItemDeFormulario, this.ItemFormularioCombo)
            .Para(c => c.FormaDePagamentoBanco, this.formaDePagamentoBancoCombo)
            .Para(c => c.BeneficiarioDePagamento, this.cbBeneficiario)
            .Para(c => c.NaoValidarCredito, this.chkNaoValidarCredito);
        
        var todasAsFormasPagemento = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
        // This dictionary feeds the contract column of the grid, not contratoCombo.
        var contratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();

        this.contratoCombo.PreencherComboDeContratos(null);
        
        var bancos = _todosOsBancos.ObterTodos();
        // The placeholder bank "0" comes first, and each entry shows as "Codigo - Nome", such as
        // "0 - Banco não cadastrado".
        bancos.Insert(0, new Dominio.Bancos.Banco() {Codigo = "0", Nome = "Banco não cadastrado"});
        
        bancosCombo.ValidValues.Clear();
        bancos.ForEach(b => { bancosCombo.ValidValues.Add(b.Codigo, @$"{b.Codigo} - {b.Nome}"); });

        // The columns are cleared so the grid shows only the columns defined below.
        gridViewBoletos.Columns.Clear();
        
        // BoeSum shows two decimals with a footer sum. The checkbox multi-selection is what raises
        // SelectionChanged.
        gridViewBoletos
            .DefinirColunasCom<MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto>()
            .IncluirCampo(c => c.CardCode, "Codigo do Parceiro")
            .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
            .IncluirCampo(c => c.CardName, "Nome do Parceiro")
            .IncluirCampo(c => c.CodigoBarras, "Código de Barras")
            .IncluirCampo(c => c.LinhaDigitavel, "Linha Digitável")
            .IncluirCampo(c => c.BoeSum, "Total do Boleto")
            .ComoDecimal(2)
            .SomarNoRodape(formatacao: "{0:N2}")
            .IncluirCampo(c => c.DueDate, "Data de Vencimento")
            .IncluirCampo(c => c.PmntDate, "Data de Pagamento")
            .IncluirCampo(c => c.TipoBoleto, "Tipo de Boleto")
            .ComoCombo(_todosOsTiposDeBoleto.ObterTodos(), c => c.Key.ToString(), c => c.Value)
            .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento banco")
            .ComoCombo(todasAsFormasPagemento, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.CodigoDoContrato, "Contrato de Pagamento")
            .ComoCombo(contratos, c => c.Key , c => string.Format("{0} - {1}", c.Key, c.Value))
            .IncluirCampo(c => c.BoletoEhValido, "Boleto Válido")
            .IncluirCampo(c => c.LogValidacao, "Log de Validação")
            .ColorirFundoDaCelula(Color.Gray)
            .IncluirCampo(c => c.ItemDeFormulario, "Item de Formulario")
            .MultiSelecaoComCheckBox()
            .ExibirRodape();
        
        gridViewBoletos.CreateMenuExport();
        gridViewBoletos.FocusedRowChanged += GridViewTransferencias_FocusedRowChanged;
        gridViewBoletos.CustomDrawCell += GridViewTransferencias_CustomDrawCell;
        gridViewBoletos.SelectionChanged += GridViewTransferencias_SelectionChanged;
        gridViewBoletos.BestFitColumns();
        gridViewBoletos.ImprimirNumeroDeLinhas();
    }
    
    private void GridViewTransferencias_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        try
        {
            if (sender is not GridView gridView) return;
            // These are the row handles currently checked.
            var linhasSelecionadas = gridView.GetSelectedRows();
            if (linhasSelecionadas is null) return;

            var sun = Convert.ToDecimal(0d);
            foreach (var linha in linhasSelecionadas)
            {
                if (gridView.GetRow(linha) is not Dominio.Pagamentos.Administracoes.Boletos.Boleto boleto)
                {
                    continue;
                }

                // An invalid boleto is unchecked as it is met and is not counted. For example,
                // checking a valid 100.00 and an invalid 50.00 gives a total of 100.00, and the
                // 50.00 row is unchecked.
                if (!boleto.BoletoEhValido)
                {
                    gridViewBoletos.UnselectRow(linha);
                    continue;
                }

                sun += boleto.BoeSum;
            }

            // The total is recomputed from the whole selection on each change and replaces the
            // previous value.
            totalSelecionadoEdit.Value = sun;
        }
        catch (Exception exc)
        {
            // The error is shown and not rethrown, so the grid keeps working.
            ShowMessageError(exc, false);
        }
    }

    private void GridViewTransferencias_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            // Invalid row handles are left with their default appearance.
            if (sender is GridView gridView && !gridView.IsValidRowHandle(e.RowHandle)) return;

            var appearance = e.Appearance;
            var boleto = (sender as GridView)?.GetRow(e.RowHandle) as MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto;
            // Each cell of a valid boleto row is light green. Any other row, including one that is
            // not a Boleto, is orange-red.
            appearance.BackColor = boleto != null && boleto.BoletoEhValido ? Color.LightGreen : Color.OrangeRed;
        }
        catch (Exception exc)
        {
            ShowMessageError(exc, false);
        }
    }

    private void GridViewTransferencias_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // If no boleto is focused, nothing changes and _boletoSelecionado keeps the previous
            // row.
            if (gridViewBoletos.GetFocusedRow() is not MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto boleto) return;

            // The boleto is stored first, because the calls after it read _boletoSelecionado.
            _boletoSelecionado = boleto;
            AtualizarDadosBoleto();
            PreencherBeneficiario();
            PreencherTela();
        }
        catch (Exception exc)
        {
            // Here errors go to the status bar instead of an error dialog.
            SetTextOnStatusBar(exc.Message, BoMessageTime.Long, BoStatusBarMessageType.Erro);
        }
    }
}
