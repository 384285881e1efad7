using System.Linq;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    partial class ContratoDeCartaoForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cmdRemoveProduto_Click(object sender, System.EventArgs e)
        {
            try
            {
                var rows = ViewProdutos.GetSelectedRows();
                ViewProdutos.DeleteSelectedRows();

                if (rows.Length > 0 && FormMode != Obberel.UI.BoFormMode.Adding)
                    UpdateFormMode(cmdOK, Obberel.UI.BoFormMode.Editing);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        private void cmdRemoverPv_Click(object sender, System.EventArgs e)
        {
            try
            {
                var rows = ViewPontoDeVenda.GetSelectedRows();
                ViewPontoDeVenda.DeleteSelectedRows();

                if (rows.Length > 0 && FormMode != Obberel.UI.BoFormMode.Adding)
                    UpdateFormMode(cmdOK, Obberel.UI.BoFormMode.Editing);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdAtualizarUrl_Click(object sender, System.EventArgs e)
        {
            FillControls();

            var layoutDeConciliacao = _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutPorOperadoraECodigo(_consolidadorDeCartao.Codigo, _contratoSelecionado.WsCodigoDoLayout);

            if (layoutDeConciliacao == null)
                return;

            this.wsUrlEdit.Text = layoutDeConciliacao.ObterWsBaseUri();
        }

        private void cmdCriarTabMovVenda_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_consolidadorDeCartao.Codigo == "015")
                    _todosOsCamposDeUsuarioRemessaEExtrato.CriarTabelaMovimentoVendaEExtrato();
                
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdReplicar_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                if (FormMode == Obberel.UI.BoFormMode.Adding || FormMode == Obberel.UI.BoFormMode.Editing)
                {
                    var resultSaveConfig = MessageBox("Deseja salvar as configurações do contrato antes de replicar as configurações", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (resultSaveConfig == System.Windows.Forms.DialogResult.Yes)
                    {
                        Save();
                    }
                }
                var f = new FormReplicarConfigContratoCartao(_contratoSelecionado);
                f.ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdSolicitarAutorizacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                PreencherPropriedades(_contratoSelecionado);
                FillControls();

                var layoutDeConciliacao = _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutPorOperadoraECodigo(_consolidadorDeCartao.Codigo, _contratoSelecionado.WsCodigoDoLayout);

                if (layoutDeConciliacao == null)
                    return;

                var mensagem = _servicoDeImportacaoDeMovimentoDeCartao.ObterCredenciamento(_contratoSelecionado);

                MessageBox(mensagem, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void btAdicionarTaxaParcelamento_Click(object sender, System.EventArgs e)
        {
            try
            {
                var produtoDoContratos = ObterProdutoSelecionados();

                if (!produtoDoContratos.Any())
                    throw new System.Exception("Nenhum produto selecionado!");

                var formTaxaParcelamentoForm = AppExtentions.Resolve<UI.ConciliacaoDeCartao.Contratos.TaxaProdutos.TaxaParcelamentoForm>(
                    this,                    
                    new System.Collections.Generic.KeyValuePair<string, object>("produtoDoContratos", produtoDoContratos)
                );

                formTaxaParcelamentoForm.ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private System.Collections.Generic.List<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ProdutoDoContrato> ObterProdutoSelecionados()
        {
            return this.ViewProdutos.GetRowsSelected<Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.ProdutoDoContrato>();
        }

        private void cmdLog_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this._consolidadorDeCartao == null)
                    return;

                VisualizarLog(this._consolidadorDeCartao);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        
        private void VisualizarLog(Dominio.ConciliacaoDeCartao.ConsolidadorCartao.ConsolidadorDeCartao consolidadorDeCartao)
        {         
            var filtroLogCadastro = new Dominio.LogsCadastro.FiltroLogCadastro
            {
                Ambiente = this._empresaLogada.CompanyDb,
                Classe = "ConsolidadorDeCartao",
                Objeto = consolidadorDeCartao.Codigo,
                Origem = $"Configurações do Consolidador : {consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}"                
            };

            var formParametros = AppExtentions.Resolve<UI.LogsCadastro.FormLogCadastroList>(
                this,
                new System.Collections.Generic.KeyValuePair<string, object>("filtroLogCadastro", filtroLogCadastro)                
            );

            formParametros.ShowDialog(this);
        }

        private void chkHabilitarCentrosDeCustos_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                var chk = sender as Obberel.UI.CheckBox;

                if (chk == null)
                    return;

                MostrarEsconderCentroDeCustos(chk.Checked);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        
        private void MostrarEsconderCentroDeCustos(bool mostrar)
        {
            this.lblCentroCustos1.Visible = this.cbCentroDeCustos1.Visible = mostrar;
            this.lblCentroCustos2.Visible = this.cbCentroDeCustos2.Visible = mostrar;
            this.lblCentroCustos3.Visible = this.cbCentroDeCustos3.Visible = mostrar;
            this.lblCentroCustos4.Visible = this.cbCentroDeCustos4.Visible = mostrar;
            this.lblCentroCustos5.Visible = this.cbCentroDeCustos5.Visible = mostrar;

            this.contaAntecipacaoNomeEdit.Size = mostrar ? new System.Drawing.Size(277, 17) : new System.Drawing.Size(504, 17);
            this.contaProvisaoNomeEdit.Size = mostrar ? new System.Drawing.Size(277, 17) : new System.Drawing.Size(504, 17);
            this.contaBancoNomeEdit.Size = mostrar ? new System.Drawing.Size(277, 17) : new System.Drawing.Size(504, 17);
            this.contaComissaoNomeEdit.Size = mostrar ? new System.Drawing.Size(277, 17) : new System.Drawing.Size(504, 17);
            this.contaCancelamentoNomeEdit.Size = mostrar ? new System.Drawing.Size(277, 17) : new System.Drawing.Size(504, 17);
        }
    }
}
