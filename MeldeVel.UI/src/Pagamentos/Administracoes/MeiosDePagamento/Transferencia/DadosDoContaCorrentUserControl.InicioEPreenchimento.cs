/*
 * Binds the fields of a transfer payment to the controls of this screen, then pre-fills the screen
 * from the payment's first installment and the selected contract. IniciarComportamentoDaTela
 * drives everything: it registers the bindings, loads bank and account choices, and then runs the
 * fill steps in a fixed order. The contract-dependent steps and the risk checkbox read
 * _contratoSelecionado after SetContratoPadrao has run. The beneficiary and transfer-type steps
 * come last, so their selections override the defaults set earlier.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Ninject;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia;

public partial class DadosDoContaCorrentUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
{
    public void IniciarComportamentoDaTela()
    {
        // Each call adds another subscription, so calling this method twice would run the handler
        // twice per change.
        contaBancariaDoFornecedorCombo.SelectedValueChanged += ContaBancariaDoFornecedorCombo_SelectedValueChanged;

        // All five radio options bind to the same TipoDeTransferencia. Each option is checked when
        // the enum equals its value. When reading back, every option calls
        // ObterTipoDeTransferencia, so the class gets one value regardless of which option is
        // read.
        _formularioDeTransferencia = this.AdministracaoPagamentoForm
            .DefinirControlesPara<MeioDePagamentoTransferencia>()
            .Para(c => c.CodigoDaContaDoFornecedor, contaBancariaDoFornecedorCombo)
            .Para(c => c.CodigoDoBanco, codigoDoBancoEdit)
            .Para(c => c.CodigoDoContrato, codigoDoContratoEdit)
            .Para(c => c.FinalidadeDoDocOuTed, finalidadeCombo)
            .Para(c => c.TipoDeTransferencia, creditoEmContaOption)
            .ValorParaControle(c => c.TipoDeTransferencia == TiposDeTransferenciaEnum.CreditoEmConta)
            .ValorParaClasse(c => ObterTipoDeTransferencia())
            .Para(c => c.TipoDeTransferencia, docOption)
            .ValorParaControle(c => c.TipoDeTransferencia == TiposDeTransferenciaEnum.Doc)
            .ValorParaClasse(c => ObterTipoDeTransferencia())
            .Para(c => c.TipoDeTransferencia, tedCipOption)
            .ValorParaControle(c => c.TipoDeTransferencia == TiposDeTransferenciaEnum.TedCip)
            .ValorParaClasse(c => ObterTipoDeTransferencia())
            .Para(c => c.TipoDeTransferencia, pixProprioBancoOption)
            .ValorParaControle(c => c.TipoDeTransferencia == TiposDeTransferenciaEnum.PixMesmoBanco)
            .ValorParaClasse(c => ObterTipoDeTransferencia())
            .Para(c => c.TipoDeTransferencia, pixOutroBancoOption)
            .ValorParaControle(c => c.TipoDeTransferencia == TiposDeTransferenciaEnum.PixOutroBanco)
            .ValorParaClasse(c => ObterTipoDeTransferencia())
            .Para(c => c.DataDePagamento, dataTransferenciaEdit)
            .Para(c => c.TotalDoPagamento, valorTransferenciaEdit)
            .Para(c => c.TotalDescontos, valorDescontoEdit)
            .Para(c => c.ItemDeFormulario, itemDeFormularioCombo)
            .Para(c => c.BeneficiarioDePagamento, cbBeneficiario)
            .Para(c => c.Observacoes, observacoesEdit)
            .Para(c => c.IdentificacaoJudicial, identificacaoJudicialEdit)
            .Para(c => c.NaoValidarCredito, chkNaoValidarCredito)
            .Para(c => c.PermitirRiscoSacado, chkPermitirRiscoSacado)
            .Para(c => c.IdentificadorTedJudicial, identificadorTransacaoEdit);

        DefineEscolhasParaBancos();
        DefineEscolhasDasContas();

        dataTransferenciaEdit.Focus();
        PreencherSugestaoData();
        PrepararListaDeSelecaoDeContrato();
        SetContratoPadrao();
        PreencherItensDeFormulario();
        PreencherBeneficiario();
        PreencherFormaPagamentoBanco();

        // With no selected contract the checkbox stays unchecked.
        chkPermitirRiscoSacado.Checked = _contratoSelecionado != null && _contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;
    }

    private void PreencherFormaPagamentoBanco()
    {
        // With no installments the chain yields null. The lifted comparison null <= 0 is false, so
        // the method does not return here, and 0 reaches the switch, which matches no case.
        var tipoTransfRealizar = this.Pagamento.Parcelas?.FirstOrDefault()?.TipoTransfRealizar;
        if (tipoTransfRealizar <= 0) return;

        var conta = ObterContaSelecionada();
        var contrato = ObterContratoSelecionado();
        var codigoBancoDaParcela = contrato.CodigoDoBanco.To<int>();
        var codigoBancoDaConta = conta.CodigoDoBanco.To<int>();

        MarcarComboFormaPagamentoBanco(tipoTransfRealizar ?? 0, codigoBancoDaParcela, codigoBancoDaConta);
    }

    private void MarcarComboFormaPagamentoBanco(int tipoTransfRealizar, int bancoPagamento, int bancoConta)
    {
        // The transfer type codes map as follows: 3 is DOC, 1 is TED CIP and 2 is Pix. Other codes
        // leave the options untouched. For DOC and TED, equal banks set the option to unchecked
        // rather than choosing another option.
        switch (tipoTransfRealizar)
        {
            case 3:
                docOption.Checked = bancoPagamento != bancoConta;
                break;
            case 1:
                tedCipOption.Checked = bancoPagamento != bancoConta;
                break;
            case 2:
                // For example, a contract bank of 1 and an account bank of 237 differ, so Pix to
                // another bank is chosen; equal codes choose Pix within the same bank.
                if (bancoPagamento != bancoConta)
                {
                    pixOutroBancoOption.Checked = true;
                }
                else pixProprioBancoOption.Checked = true;

                break;
        }
    }


    /// <summary>
    /// The date falls back in this order: the service's discount-based suggestion, then the
    /// form-level suggestion, then the first installment's due date, then today.
    /// </summary>
    private void PreencherSugestaoData()
    {
        var dataDePagamentoSugestao = _servicoDeParcela.ObterDataSugestaoPagamentoDescontoCondicaoPagamento(this.Pagamento.Parcelas.FirstOrDefault());

        if (dataDePagamentoSugestao != DateTime.MinValue)
        {
            dataTransferenciaEdit.DateTime = dataDePagamentoSugestao;
        }
        else if (AdministracaoPagamentoForm.DataDePagamentoSugestao != DateTime.MinValue)
        {
            dataTransferenciaEdit.DateTime = AdministracaoPagamentoForm.DataDePagamentoSugestao;
        }
        else if (Pagamento.Parcelas.FirstOrDefault()?.DataVencimento != DateTime.MinValue)
        {
            dataTransferenciaEdit.DateTime = Pagamento.Parcelas.FirstOrDefault()?.DataVencimento ?? DateTime.Today;
        }
        else dataTransferenciaEdit.DateTime = DateTime.Now.Date;
    }

    private void PreencherItensDeFormulario()
    {
        // When the parameter is missing or the flag is off, the controls are hidden and no items
        // are loaded.
        if (_parametro == null || !_parametro.DefinirItemDeFormulario)
        {
            itemDeFormulariotxt.Visible = false;
            itemDeFormularioCombo.Visible = false;
        }
        else
        {
            var itens = _todosOsSboItensDeFormulario.ObterTodos();

            // The placeholder with code 0 sits first so that "not informed" can be selected.
            itens.Insert(0, new SboItensDeFormulario { Codigo = 0, Descricao = "Não Informado" });

            itemDeFormularioCombo.Properties.Items.Clear();
            itens.ForEach(i => { itemDeFormularioCombo.ValidValues.Add(i.Codigo, i.Descricao); });

            var codigoItemFormularioDaParcela = this.Pagamento.Parcelas.FirstOrDefault()?.ItemDeFormulario;

            // The installment's own item wins over the contract default. A null or zero code fails
            // the lifted > 0 test and falls through.
            if (codigoItemFormularioDaParcela > 0)
                itemDeFormularioCombo.Select(codigoItemFormularioDaParcela);
            else if (_contratoSelecionado?.ItemDeFormularioPadrao > 0)
                itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao);
        }
    }

    private void PreencherBeneficiario()
    {
        // When there are no installments, an empty supplier code is passed.
        var codigoDoFornecedor = this.Pagamento.Parcelas.FirstOrDefault()?.CodigoFornecedor ?? string.Empty;

        ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, codigoDoFornecedor, out var codigoElementoSelecionado);
        UsarBeneficiarioNotaSeNecessario();
    }

    private void UsarBeneficiarioNotaSeNecessario()
    {
        // This returns when the parameter is null as well as when the flag is false.
        if (_parametro is not { PermitirInformarPagamentoTerceiroDocumento: true }) return;

        // These are the distinct nonzero beneficiary codes across all installments.
        var beneficiariosDeNota = Pagamento.Parcelas
            .Where(x => x.BeneficiarioDePagamento > 0)
            .GroupBy(b => b.BeneficiarioDePagamento)
            .Select(s => s.Key)
            .ToList();

        var beneficiarios = _todosOsParceiroContato.ObterPor(beneficiariosDeNota);

        if (!beneficiarios.Any())
        {
            // When none of the codes resolve to contacts, the combo is set to code 0.
            const int codigoInterno = 0;
            cbBeneficiario.AtribuirElementoPorCodigo(codigoInterno);
        }
        else
        {
            // Only the first installment that has a beneficiary is used. Its contact is matched by
            // name, with a null name compared as an empty string.
            var parcelaComBeneficiario = Pagamento.Parcelas
                .FirstOrDefault(x => x.BeneficiarioDePagamento > 0);
            if (parcelaComBeneficiario is null) return;

            var beneficiario = beneficiarios
                .FirstOrDefault(p => p.NomeDoContato == (parcelaComBeneficiario.NomeBeneficiarioDePagamento ?? ""));

            if (beneficiario is null) return;

            // The list is reloaded for that installment's supplier before the matched
            // beneficiary's code is selected.
            cbBeneficiario.Properties.Items.Clear();
            ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro,
                parcelaComBeneficiario.CodigoFornecedor, out _);

            cbBeneficiario.AtribuirElementoPorCodigo(beneficiario.Codigo);
        }
    }
}
