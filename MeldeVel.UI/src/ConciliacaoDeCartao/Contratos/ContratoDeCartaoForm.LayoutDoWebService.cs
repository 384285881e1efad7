/*
 * Builds the web-service layout part of the card contract form. It fills the form's combos, binds
 * each contract property to its editor, and fills the layout combo from the layouts registered for
 * the current consolidator. When the selected layout changes, its code is found from the item's
 * text. That layout's flags and labels then decide which authentication-key, user, password and
 * URL fields are shown or enabled. The layout list is held in _layoutsCartao, which
 * FormataComboLayout loads and the selection handler later reads.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    public partial class ContratoDeCartaoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Fills every combo first, then binds the contract's properties to their editors, and
        /// formats the grids last.
        /// </summary>
        private void FormatarContratoDeCartao()
        {
            FormataComboFilialEMatriz();
            FormataComboAdquirenteVan();
            FormataComboLayout();
            FormataComboOrigemContaContabilCartao();
            FormataComboStatusDoContrato();
            FormataComboIdentificadorDeComprovante();
            FormatarComboCartaoEMeioDePagamento();
            FormatarComboCentroDeCustos();
            FormataComboOrigemNumeroComprovante();

            // Each Para pairs a property of ContratoDeCartaoDeCredito with the control that edits
            // it. The result of the whole chain is kept in _contratoDeCartaoForm.
            this._contratoDeCartaoForm = this
                .DefinirControlesPara<ContratoDeCartaoDeCredito>()
                .Para(c => c.Codigo, this.codigoEdit)
                .Para(c => c.DataInicio, this.dataEdit)
                .Para(c => c.Descricao, this.descricaoEdit)
                .Para(c => c.NumeroDoContrato, this.numeroDoContratoEdit)
                .Para(c => c.OperadoraCodigo, this.operadoraCombo)
                .Para(c => c.FilialId, this.filialCombo)
                .Para(c => c.OrigemConta, this.origemContaCombo)
                .Para(c => c.Status, this.statusCombo)
                .Para(c => c.ContaContabilProvisao, this.contaProvisaoEdit)
                .Para(c => c.ContaContabilBanco, this.contaBancoEdit)
                .Para(c => c.ContaContabilComissao, this.contaComissaoEdit)
                .Para(c => c.ContaContabilCancelamento, this.contaCancelamentoEdit)
                .Para(c => c.ContaContabilAntecipacao, this.contaAntecipacaoEdit)
                .Para(c => c.ContaContabilAjusteDebito, this.contaAjusteDebitoEdit)
                .Para(c => c.ContaContabilAjusteCredito, this.contaAjusteCreditoEdit)
                .Para(c => c.ContaContabilAluguel, this.contaAluguelEdit)
                .Para(c => c.IdentificarComprovantePor, this.IdentificarComprovantePorCombo)
                .Para(c => c.WsUrl, this.wsUrlEdit)
                .Para(c => c.WsChaveDeAutorizacao, this.wsChaveDeAutorizacaoEdit)
                .Para(c => c.WsUsuario, this.wsUsuarioEdit)
                .Para(c => c.WsSenha, this.wsSenhaEdit)
                .Para(c => c.UsarDataTransacaoCartao, this.chkUsarDataTransacaoCartao)
                .Para(c => c.CodigoLoja, this.codigoLojaEdit)
                .Para(c => c.ConciliacaoConsolidada, this.chkConciliacaoConsolidada)
                .Para(c => c.VariacaoParaConciliacaoManual, this.variacaoParaConciliacaoManualEdit)
                .Para(c => c.RemoverZeroEsquerdaComprovante, this.chkRemoverZeroEsquerdaComprovante)
                .Para(c => c.ValidarValoresConciliacaoAutomatica, this.chkValidarValoresConciliacaoAutomatica)
                .Para(c => c.GerarComprovanteCartao, this.chkGerarComprovanteCartao)
                .Para(c => c.UsarProjetoDoEquipamento, this.chkUsarProjetoDoEquipamento)
                .Para(c => c.ContaContabilCompensacao, this.contaCompensacaoEdit)
                .Para(c => c.CartaoCreditoId, this.cbCartao)
                .Para(c => c.MetodoDePagamentoCartaoId, this.cbFormaDePagamento)
                .Para(c => c.ContasReceberAgrupado, this.chkContasReceberAgrupado)
                .Para(c => c.GerarLcmAgrupadoComprovanteCartao, this.chkGerarLcmAgrupadoComprovanteCartao)
                .Para(c => c.WsChaveAutorizacaoRawData, this.wsChaveAutorizacaoRawDataEdit)
                .Para(c => c.WsChaveAutorizacaoEncryptedData, this.wsChaveAutorizacaoEncryptedDataEdit)
                .Para(c => c.WsCodigoDoLayout, this.cboLayoutWebService)
                .Para(c => c.MatrizId, this.matrizCombo)
                .Para(c => c.DepositoNaContaInformadaNoArquivo, this.chkDepositoNaContaInformadaNoArquivo)
                .Para(c => c.GravarNrComprovanteLcmDeposito, this.chkGravarNrComprovanteLcmDeposito)
                .Para(c => c.CentroDeCustos, this.cbCentroDeCustos1)
                .Para(c => c.CentroDeCustos2, this.cbCentroDeCustos2)
                .Para(c => c.CentroDeCustos3, this.cbCentroDeCustos3)
                .Para(c => c.CentroDeCustos4, this.cbCentroDeCustos4)
                .Para(c => c.CentroDeCustos5, this.cbCentroDeCustos5)
                .Para(c => c.HabilitarCentrosDeCustos, this.chkHabilitarCentrosDeCustos)
                .Para(c => c.OrigemNumeroDoComprovante, this.cbOrigemNumeroDoComprovante);

            FormataGrids();
        }

        /// <summary>
        /// Fills the layout combo for the current consolidator and, when the contract has no layout
        /// yet, selects a default one.
        /// </summary>
        private void FormataComboLayout()
        {
            // Clearing first keeps a repeated call from leaving old items behind.
            cboLayoutWebService.Properties.Items.Clear();

            // The empty-key placeholder is added before the real layouts. That is why the first
            // real layout is selected at index 1 below.
            var itensPadroes = new Dictionary<string, string> { { "", "Não informado" } };

            cboLayoutWebService.PreencherComboCom(itensPadroes.ToList(), c => c.Key, c => c.Value);

            // With no authentication, the combo keeps only the placeholder. _layoutsCartao is not
            // loaded, and no change handler is attached.
            if (_consolidadorDeCartao.TipoDeAutenticacaoEnum == TipoDeAutenticacaoEnum.SemAutenticacao)
                return;

            _layoutsCartao = _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutsPorOperadora(_consolidadorDeCartao.Codigo);

            cboLayoutWebService.PreencherComboCom(_layoutsCartao, x => x.CodigoDoLayout, x => x.DescricaoDoLayout);

            // The combo can be changed only when there is a real choice. For example, with three
            // layouts it is enabled, and with one layout it stays disabled on that layout.
            cboLayoutWebService.Enabled = _layoutsCartao.Count > 1;

            // A contract with an empty layout code takes the first layout. Its code is written
            // straight into _contratoSelecionado, and the combo moves to that entry.
            if (String.IsNullOrEmpty(_contratoSelecionado.WsCodigoDoLayout) && _layoutsCartao.Any())
            {
                _contratoSelecionado.WsCodigoDoLayout = _layoutsCartao.FirstOrDefault()?.CodigoDoLayout;

                cboLayoutWebService.SelectedIndex = 1;
            }

            // The handler is attached after the default selection is made, so the SelectedIndex
            // change above happens before it is subscribed.
            cboLayoutWebService.SelectedValueChanged += CboLayoutWebService_SelectedValueChanged;
        }

        /// <summary>
        /// Reacts to a new selection by working out the layout code and updating which web-service
        /// fields are visible.
        /// </summary>
        private void CboLayoutWebService_SelectedValueChanged(object sender, EventArgs e)
        {
            var codigoDoLayout = ObterCodigoLayoutSelecionado();

            ExibirEscolderChaveDeAutorizacao(codigoDoLayout);
        }

        /// <summary>
        /// Returns without changing any field for consolidators with no communication. Otherwise it
        /// looks up the layout by code, and each field follows one flag of that layout.
        /// </summary>
        private void ExibirEscolderChaveDeAutorizacao(string wsCodigoDoLayout)
        {
            if (_consolidadorDeCartao.TipoDeComunicacaoEnum is Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum.SemComunicacao)
                return;

            // An unknown or empty code, such as the placeholder's, finds no layout. Every field
            // below then falls back to hidden, with an empty label, no masking and a disabled URL
            // editor.
            var layout = _layoutsCartao?.FirstOrDefault(f => f.CodigoDoLayout == wsCodigoDoLayout);

            // The chained assignment shows or hides the label and its editor together. This
            // pattern repeats for each key, user and password field.
            wsChaveDeAutorizacaoStatic.Visible = wsChaveDeAutorizacaoEdit.Visible = layout?.HabilitaChaveAutenticacao1 ?? false;
            wsChaveDeAutorizacaoStatic.Text = layout?.LabelChaveAutenticacao1 ?? "";
            // When the layout marks a key as a password, its editor masks the typed text.
            wsChaveDeAutorizacaoEdit.Properties.UseSystemPasswordChar = layout?.ChaveAutenticacao1EhSenha ?? false;

            wsChaveAutorizacaoRawDataStatic.Visible = wsChaveAutorizacaoRawDataEdit.Visible = layout?.HabilitaChaveAutenticacao2 ?? false;
            wsChaveAutorizacaoRawDataStatic.Text = layout?.LabelChaveAutenticacao2 ?? "";
            wsChaveAutorizacaoRawDataEdit.Properties.UseSystemPasswordChar = layout?.ChaveAutenticacao2EhSenha ?? false;

            wsChaveAutorizacaoEncryptedDataStatic.Visible = wsChaveAutorizacaoEncryptedDataEdit.Visible = layout?.HabilitaChaveAutenticacao3 ?? false;
            wsChaveAutorizacaoEncryptedDataStatic.Text = layout?.LabelChaveAutenticacao3 ?? "";
            wsChaveAutorizacaoEncryptedDataEdit.Properties.UseSystemPasswordChar = layout?.ChaveAutenticacao3EhSenha ?? false;

            wsUsuarioStatic.Visible = wsUsuarioEdit.Visible = layout?.HabilitaWsUsuario ?? false;

            wsSenhaStatic.Visible = wsSenhaEdit.Visible = layout?.HabilitaWsSenha ?? false;

            cmdSolicitarAutorizacao.Visible = layout?.HabilitaSolicitarAutorizacao ?? false;

            // The URL editor stays visible, but it can only be edited when the layout allows a
            // base URL.
            wsUrlEdit.Enabled = layout?.HabilitaWsBaseUrl ?? false;
        }

        /// <summary>
        /// Turns the combo's current item text back into a layout code by matching it against each
        /// layout's description.
        /// </summary>
        private string ObterCodigoLayoutSelecionado()
        {
            string descricaoDoLayoutSelecionado = cboLayoutWebService.SelectedItem.ToString();

            // The placeholder's text matches no layout, so the result is an empty string rather
            // than null. If two layouts share a description, the first one in the list wins.
            var codigoDoLayoutSelecionado = _layoutsCartao.FirstOrDefault(c => c.DescricaoDoLayout == descricaoDoLayoutSelecionado)?.CodigoDoLayout ?? String.Empty;

            return codigoDoLayoutSelecionado;
        }
    }
}
