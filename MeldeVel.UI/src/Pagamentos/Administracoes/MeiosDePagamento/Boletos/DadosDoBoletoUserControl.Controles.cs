using System.Windows.Forms;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    public partial class DadosDoBoletoUserControl
    {
        /// <summary>
        /// Creates the slip editor's controls, each editor beside its label, in the order the user fills them:
        /// slip type, digitable line or bar code, bank, segment and bank payment form, amounts and dates, contract,
        /// beneficiary, form item and remarks. The handlers are attached by the constructor and PrepararTela.
        /// </summary>
        private void InitializeComponent()
        {
            boletoBancarioOption = new OptionBtn { Text = "Boleto Bancário", AutoSize = true };
            boletoConcessionariaOption = new OptionBtn { Text = "Boleto de Concessionária", AutoSize = true };
            ckbLinha = new Obberel.UI.CheckBox { Text = "Linha Digitável", AutoSize = true };
            ckbBarras = new Obberel.UI.CheckBox { Text = "Código de Barras", AutoSize = true };
            linhaDigitavelLabel = new StaticText { Text = "Linha Digitável" };
            linhaDigitavalEdit = new EditText { Width = 380 };
            codigoDeBarrasLabel = new StaticText { Text = "Código de Barras" };
            codigoDeBarrasEdit = new EditText { Width = 380 };
            bancoLabel = new StaticText { Text = "Banco" };
            bancoEdit = new EditText { Width = 60 };
            nomeDoBancoEdit = new EditTextButton { Width = 300 };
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
            codigoDoContratoEdit = new EditTextButton { Width = 60 };
            nomeDoContratoEdit = new EditTextButton { Width = 300 };
            lbBeneficiario = new StaticText { Text = "Beneficiário" };
            cbBeneficiario = new ComboBoxSimple { Width = 250 };
            itemDeFormulariotxt = new StaticText { Text = "Item de Formulário" };
            ItemFormularioCombo = new Obberel.UI.ComboBox { Width = 250 };
            ckbDescontoPorInstrucao = new Obberel.UI.CheckBox { Text = "Desconto por Instrução", AutoSize = true };
            chkPermitirPagaBoletoMultaJuros = new Obberel.UI.CheckBox { Text = "Permitir pagar boleto com multa e juros", AutoSize = true };
            chkNaoValidarCredito = new Obberel.UI.CheckBox { Text = "Não validar crédito", AutoSize = true };
            obervacoesLabel = new StaticText { Text = "Observações" };
            oberservacoesEdit = new EditMemo { Width = 380, Height = 60 };

            var campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            void Linha(Control rotulo, params Control[] editores)
            {
                if (editores.Length == 1) { campos.Controls.Add(rotulo); campos.Controls.Add(editores[0]); return; }
                var grupo = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                grupo.Controls.AddRange(editores);
                campos.Controls.Add(rotulo);
                campos.Controls.Add(grupo);
            }

            Linha(new StaticText { Text = "Tipo de Boleto" }, boletoBancarioOption, boletoConcessionariaOption, ckbLinha, ckbBarras);
            Linha(linhaDigitavelLabel, linhaDigitavalEdit);
            Linha(codigoDeBarrasLabel, codigoDeBarrasEdit);
            Linha(bancoLabel, bancoEdit, nomeDoBancoEdit);
            Linha(staticText1, segmentoBoletoCombo);
            Linha(formaDePagamentoBancoStatic, formaDePagamentoBancoCombo);
            Linha(valorBoletoLabel, valorDoBoletoEdit);
            Linha(vencimentoStatic, vencimentoEdit);
            Linha(dataPagamentoLavel, dataDoPagamentoEdit);
            Linha(codigoDaReceitaStatic, codigoDaReceitaEdit);
            Linha(identificadorFgtsStatic, identificadorFgtsEdit);
            Linha(contratoStatic, codigoDoContratoEdit, nomeDoContratoEdit);
            Linha(lbBeneficiario, cbBeneficiario);
            Linha(itemDeFormulariotxt, ItemFormularioCombo);
            Linha(new StaticText(), ckbDescontoPorInstrucao, chkPermitirPagaBoletoMultaJuros, chkNaoValidarCredito);
            Linha(obervacoesLabel, oberservacoesEdit);

            Name = "DadosDoBoletoUserControl";
            Controls.Add(campos);
        }
    }
}
