using System.Windows.Forms;
using Obberel.UI;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class ConfirmaBoletoEmLoteForm
    {
        /// <summary>
        /// Creates the batch slip confirmation's controls: the slips grid with the selected total on top, the
        /// focused slip's fields below (slip type, digitable line or bar code, bank, segment and bank payment
        /// form, amounts and dates, contract, beneficiary, form item, remarks) and the OK, Cancel and Update
        /// buttons. The handlers are attached by the constructor and PrepararTela.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            gridViewBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridBoletos = new Obberel.UI.DataGrid { Dock = DockStyle.Fill, MainView = gridViewBoletos };
            staticText2 = new StaticText { Text = "Total Selecionado", AutoSize = true };
            totalSelecionadoEdit = new EditTextCalc { Width = 150 };
            groupBox1 = new Obberel.UI.GroupBox { Text = "Boletos", Dock = DockStyle.Fill };
            var totais = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            totais.Controls.Add(staticText2);
            totais.Controls.Add(totalSelecionadoEdit);
            groupBox1.Controls.Add(gridBoletos);
            groupBox1.Controls.Add(totais);

            boletoBancarioOption = new OptionBtn { Text = "Boleto Bancário", AutoSize = true };
            boletoConcessionariaOption = new OptionBtn { Text = "Boleto de Concessionária", AutoSize = true };
            ckbLinha = new Obberel.UI.CheckBox { Text = "Linha Digitável", AutoSize = true };
            ckbBarras = new Obberel.UI.CheckBox { Text = "Código de Barras", AutoSize = true };
            linhaDigitavelLabel = new StaticText { Text = "Linha Digitável" };
            linhaDigitavalEdit = new EditText { Width = 380 };
            codigoDeBarrasLabel = new StaticText { Text = "Código de Barras" };
            codigoDeBarrasEdit = new EditText { Width = 380 };
            bancoLabel = new StaticText { Text = "Banco" };
            bancosCombo = new Obberel.UI.ComboBox { Width = 300 };
            staticText1 = new StaticText { Text = "Segmento" };
            segmentoBoletoCombo = new ComboBoxSimple { Width = 250 };
            formaDePagamentoBancoStatic = new StaticText { Text = "Forma de Pagamento Banco" };
            formaDePagamentoBancoCombo = new ComboBoxSimple { Width = 250 };
            valorBoletoLabel = new StaticText { Text = "Valor do Boleto" };
            valorDoBoletoEdit = new EditText { Width = 120 };
            vencimentoStatic = new StaticText { Text = "Vencimento" };
            vencimentoEdit = new EditDateTime { Width = 120 };
            dataPagamentoLavel = new StaticText { Text = "Data de Pagamento" };
            dataDoPagamentoEdit = new EditDateTime { Width = 120 };
            codigoDaReceitaStatic = new StaticText { Text = "Código da Receita" };
            codigoDaReceitaEdit = new EditText { Width = 120 };
            identificadorFgtsStatic = new StaticText { Text = "Identificador FGTS" };
            identificadorFgtsEdit = new EditText { Width = 200 };
            contratoStatic = new StaticText { Text = "Contrato" };
            contratoCombo = new ComboBoxSimple { Width = 300 };
            lbBeneficiario = new StaticText { Text = "Beneficiário" };
            cbBeneficiario = new ComboBoxSimple { Width = 250 };
            itemDeFormulariotxt = new StaticText { Text = "Item de Formulário" };
            ItemFormularioCombo = new ComboBoxSimple { Width = 250 };
            ckbDescontoPorInstrucao = new Obberel.UI.CheckBox { Text = "Desconto por Instrução", AutoSize = true };
            chkPermitirPagaBoletoMultaJuros = new Obberel.UI.CheckBox { Text = "Permitir pagar boleto com multa e juros", AutoSize = true };
            chkNaoValidarCredito = new Obberel.UI.CheckBox { Text = "Não validar crédito", AutoSize = true };
            obervacoesLabel = new StaticText { Text = "Observações" };
            observacoesEdit = new EditMemo { Width = 380, Height = 60 };

            var campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            void Linha(Control rotulo, params Control[] editores)
            {
                var grupo = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                grupo.Controls.AddRange(editores);
                campos.Controls.Add(rotulo);
                campos.Controls.Add(grupo);
            }

            Linha(new StaticText { Text = "Tipo de Boleto" }, boletoBancarioOption, boletoConcessionariaOption, ckbLinha, ckbBarras);
            Linha(linhaDigitavelLabel, linhaDigitavalEdit);
            Linha(codigoDeBarrasLabel, codigoDeBarrasEdit);
            Linha(bancoLabel, bancosCombo);
            Linha(staticText1, segmentoBoletoCombo);
            Linha(formaDePagamentoBancoStatic, formaDePagamentoBancoCombo);
            Linha(valorBoletoLabel, valorDoBoletoEdit);
            Linha(vencimentoStatic, vencimentoEdit);
            Linha(dataPagamentoLavel, dataDoPagamentoEdit);
            Linha(codigoDaReceitaStatic, codigoDaReceitaEdit);
            Linha(identificadorFgtsStatic, identificadorFgtsEdit);
            Linha(contratoStatic, contratoCombo);
            Linha(lbBeneficiario, cbBeneficiario);
            Linha(itemDeFormulariotxt, ItemFormularioCombo);
            Linha(new StaticText(), ckbDescontoPorInstrucao, chkPermitirPagaBoletoMultaJuros, chkNaoValidarCredito);
            Linha(obervacoesLabel, observacoesEdit);
            groupBox2 = new Obberel.UI.GroupBox { Text = "Dados do Boleto", Dock = DockStyle.Bottom, Height = 330 };
            groupBox2.Controls.Add(campos);

            buttonOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            buttonCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdAtualizar = new Obberel.UI.Button { Text = "Atualizar", Width = 75 };
            var botoes = BotoesDeDialogo.BarraDeBotoes(buttonOK, buttonCancel, cmdAtualizar);

            Text = "Confirmação de Boletos em Lote";
            Size = new System.Drawing.Size(900, 700);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Controls.Add(botoes);
        }
    }
}
