/*
 * Sets up the bank-contract form's grids, combos and selection lists, and wires the handlers that
 * keep the visible options in step with the contract being edited. FormatarControles is the entry
 * point: it formats each control in turn, loads the contract's boleto layout, pre-fills a
 * file-name pattern in add mode, subscribes change handlers, and then sets the first visibility
 * state from the loaded _contratoBancario. The handlers share that contract object, and most of
 * them call AtualizaFormularioParaModoUpdate so that an edit puts the form in update mode. Project
 * and payment-method lookups need a company database before they run, and each choice fills both
 * the code box and the name box.
 */
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Reflection;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Form
    {
        /// <summary>
        /// Wraps AtualizaFormularioParaModoUpdate in an event-handler signature so it can be
        /// attached to control events; an exception is shown to the user instead of leaving the
        /// event.
        /// </summary>
        private void AlterarFormularioParaModoAtualizacao(object sender, EventArgs e)
        {
            try
            {
                AtualizaFormularioParaModoUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The contract's licences; which of the bank-origin columns show is set per licence when
        /// one is loaded.
        /// </summary>
        private void FormatarGridLicencas()
        {
            ViewLicense
                .DefinirColunasCom<ContratoBancarioLicenca>()
                .IncluirCampo(l => l.Codigo, "Código")
                .IncluirCampo(l => l.NomeDoArquivo, "Arquivo de Licença")
                .IncluirCampo(l => l.ModalidadeDescricao, "Modalidade")
                .IncluirCampo(l => l.OrigemBanco, "Origem Banco").ComoBooleano()
                .IncluirCampo(l => l.BancoCodigo, "Banco")
                .IncluirCampo(l => l.Agencia, "Agência")
                .IncluirCampo(l => l.CarteiraCodigo, "Carteira")
                .IncluirCampo(l => l.CarteiraNome, "Nome da Carteira")
                .IncluirCampo(l => l.LayoutRemessa, "Layout de Remessa")
                .IncluirCampo(l => l.SacadorAvalista, "Sacador Avalista")
                .IncluirCampo(l => l.CnpjCpfSacador, "CNPJ/CPF do Sacador")
                .IncluirCampo(l => l.OutrasInformacoes, "Outras Informações");
        }

        /// <summary>
        /// Needs _contratoBancario to be set before it is called, because the layout load and the
        /// first visibility calls below read it. Call it once: each later call would subscribe the
        /// same handlers again, and each handler would then run once per subscription.
        /// </summary>
        private void FormatarControles()
        {
            FormatarCombos();

            FormatarGridLicencas();

            FormatarGridEmpresas();

            FormatarListaDeSelecaoDeEmpresa();

            FormatarListaDeSelecaoFormaDePagamento();

            FormatarListaDeSelecaoProjeto();

            FormatarListaDeSelecaoParaContaContabil();

            FormatarListaDeSelecaoParaItem();

            FormatarGridAcoesDaRemessaEStatus();

            FormatarGridCampoCustomizado();

            CarregaLayoutCustomizadoContrato(_contratoBancario.LayoutDoBoleto);

            if (this.FormMode == Obberel.UI.BoFormMode.AddMode)
            {
                // Only a new contract gets this default remittance name. The braces are kept as
                // literal text because the string has no $ prefix, so the pattern is stored as
                // written.
                this.txtRemittanceFileName.Text = "CB{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.TST";
            }

            cboLowReturnCode.EditValueChanged += CboLowReturnCode_EditValueChanged;
            this.chkGerarMensagem7FrenteBoleto.Click += ChkGerarMensagem7FrenteBoleto_Click;
            this.chkGenerateRemitanceWithMessagesByItauBoeNfse.Click += ChkGenerateRemitanceWithMessagesByItauBoeNfse_Click;

            cboTipoEmissaoDistribuicaoTitulo.SelectedValueChanged += CboTipoEmissaoDistribuicaoTitulo_SelectedValueChanged;

            // The custom-message flags start visible only when BancoEmiteBoleto is true and
            // _isBancoItau is set; the emission-type combo handler re-checks this later.
            ExibirEsconderFlagsParaMensagemCustomizadaBoletoEmitidoPeloBanco(_contratoBancario.BancoEmiteBoleto && _isBancoItau);

            // Column visibility starts from UtilizarRateioCreditoEntreFilial on the loaded
            // contract, and the handler subscribed next keeps it in step with the checkbox. This
            // runs after FormatarGridEmpresas has set up the company grid.
            ExibirEsconderContaBancariaEmpresa(_contratoBancario.UtilizarRateioCreditoEntreFilial);
            this.chkUtilizarRateioCreditoEntreFilial.CheckStateChanged += ChkUtilizarRateioCreditoEntreFilialOnCheckStateChanged;

            // The chained assignment sets Enabled to false on both checkboxes. Nothing in this
            // class turns them back on.
            if (!_servicoDeContratoBancario.HabilitaParametrosContasAReceberEContabilizacaoRetorno(_contratoBancario))
                this.chkBaixarCrNaContaDoRetorno.Enabled = this.chkReturnNotAccounting.Enabled = false;
        }

        /// <summary>
        /// Copies the form's current values into _contratoBancario before reading BancoEmiteBoleto,
        /// so the test uses the newly selected emission type and not the value last copied into the
        /// contract.
        /// </summary>
        private void CboTipoEmissaoDistribuicaoTitulo_SelectedValueChanged(object sender, EventArgs e)
        {
            _formularioContratoBancario.PreencherPropriedades(_contratoBancario);
            var exibir = _contratoBancario.BancoEmiteBoleto && _isBancoItau;
            ExibirEsconderFlagsParaMensagemCustomizadaBoletoEmitidoPeloBanco(exibir);
        }

        private void ChkUtilizarRateioCreditoEntreFilialOnCheckStateChanged(object? sender, EventArgs e)
        {
            try
            {
                // This is a direct cast, so a sender that is not a CheckBox throws here, and the
                // catch below shows the error.
                var chk = (CheckBox)sender;
                var exibir = chk.Checked;
                ExibirEsconderContaBancariaEmpresa(exibir);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Looks up three company-grid columns by field name (AgenciaBanco, ContaBanco,
        /// ContaContabilBanco) and shows or hides them together.
        /// </summary>
        private void ExibirEsconderContaBancariaEmpresa(bool exibir)
        {
            var columnContaBanco = this.ViewContractCompany.Columns["AgenciaBanco"];
            var columnAgencia = this.ViewContractCompany.Columns["ContaBanco"];
            var columnClassificacao = this.ViewContractCompany.Columns["ContaContabilBanco"];

            columnContaBanco.Visible = exibir;
            columnAgencia.Visible = exibir;
            columnClassificacao.Visible = exibir;
        }

        /// <summary>
        /// The two message checkboxes and the grbCustom group always share one visibility state.
        /// </summary>
        private void ExibirEsconderFlagsParaMensagemCustomizadaBoletoEmitidoPeloBanco(bool exibir)
        {
            this.chkGerarMensagem7FrenteBoleto.Visible = exibir;
            this.chkGenerateRemitanceWithMessagesByItauBoeNfse.Visible = exibir;
            this.grbCustom.Visible = exibir;
        }

        /// <summary>
        /// Together with ChkGerarMensagem7FrenteBoleto_Click, keeps the two message options
        /// exclusive. Checking this box clears the other one, and unchecking it leaves the other
        /// alone. For example, if the 7-message box is checked and this one is clicked on, only
        /// this one stays checked.
        /// </summary>
        private void ChkGenerateRemitanceWithMessagesByItauBoeNfse_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a CheckBox, the method returns without doing anything.
                if (sender is not CheckBox c) return;

                if (c.Checked)
                {
                    this.chkGerarMensagem7FrenteBoleto.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The mirror of the handler above: checking this box clears the NFS-e message option.
        /// </summary>
        private void ChkGerarMensagem7FrenteBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is not CheckBox c) return;

                if (c.Checked)
                {
                    this.chkGenerateRemitanceWithMessagesByItauBoeNfse.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Reads the value of the selected ValidValues entry, converts it with To&lt;int&gt;(), and
        /// reacts only to code 1. For example, a selected value of "1" shows the day fields. Any
        /// other code returns early and does not hide them, so once shown they stay visible for the
        /// rest of this handler's use.
        /// </summary>
        private void CboLowReturnCode_EditValueChanged(object? sender, EventArgs e)
        {
            try
            {
                var cboReturnCode = (ComboBox)sender;
                var returnCodeCurrentCode = cboReturnCode.ValidValues.Item(cboReturnCode.SelectedIndex).Value.To<int>();
                if (returnCodeCurrentCode != 1) return;
                ExibirDiasParaBaixaOuDevolucao(true);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The chained assignment gives the day editor and its label the same visibility.
        /// </summary>
        private void ExibirDiasParaBaixaOuDevolucao(bool exibir)
        {
            this.diasParaBaixaOuDevolucaoEd.Visible = this.diasParaBaixaOuDevolucaoStatic.Visible = exibir;
        }

        /// <summary>
        /// Both columns of the custom-field grid can be edited. Deleting a row through the added
        /// menu also switches the form to update mode.
        /// </summary>
        private void FormatarGridCampoCustomizado()
        {
            gridViewBankData
            .DefinirColunasCom<ContratoBancarioCampoCustomizado>()
                .IncluirCampo(p => p.Descricao, "Nome")
                .PermitirEdicao()
                .IncluirCampo(p => p.Valor, "Valor")
                .PermitirEdicao();

            gridViewBankData.CellValueChanged += gridViewBankData_CellValueChanged;

            gridViewBankData.IncluirMenuDeExclusao((s, e) => AtualizaFormularioParaModoUpdate());
        }

        /// <summary>
        /// Marks the form as updated first. If the edited handle resolves to an existing
        /// ContratoBancarioCampoCustomizado, nothing else happens here. Otherwise a new item is
        /// appended to the bound list, and the property named by the column's FieldName gets the
        /// active editor's value. For example, typing "X" under Nome on such a row sets Descricao
        /// to "X" on a new item; the list grows from 2 to 3 items and focus moves to index 2.
        /// </summary>
        private void gridViewBankData_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                AtualizaFormularioParaModoUpdate();

                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridViewBankData.GetRow(e.RowHandle) is ContratoBancarioCampoCustomizado campoCustomizado)
                {
                    return;
                }

                var data = view?.ActiveEditor;
                var contractCustomField = new ContratoBancarioCampoCustomizado();

                // The grid's DataSource must be a List<ContratoBancarioCampoCustomizado>. Any
                // other type makes this cast throw, and the catch shows the error.
                var list = (List<ContratoBancarioCampoCustomizado>)gridViewBankData.DataSource;
                list.Add(contractCustomField);

                var propForSet = contractCustomField.GetType().GetProperty(e.Column.FieldName);
                // The item has already been added to the list at this point. If the column's field
                // name matches no property, the item stays in the list with no value set, and the
                // grid is neither refreshed nor refocused.
                if (propForSet == null) return;
                propForSet.SetPropertyValue(contractCustomField, data?.EditValue);

                gridViewBankData.RefreshData();
                // list.Count - 1 is the index of the item just appended.
                gridViewBankData.FocusedRowHandle = list.Count - 1;
            }

            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// In the remittance-actions grid, Codigo and Descricao are read-only and the flag columns
        /// after them can be edited. In the status grid only Sel can be edited. Any cell edit in
        /// either grid switches the form to update mode.
        /// </summary>
        private void FormatarGridAcoesDaRemessaEStatus()
        {
            ViewActions
                .DefinirColunasCom<ContratoBancarioComandoDaRemessa>()
                    .IncluirCampo(a => a.Codigo, "Codigo")
                    .IncluirCampo(a => a.Descricao, "Descrição")
                    .IncluirCampo(a => a.AlteraCampo, "Altera Campo")
                    .PermitirEdicao()
                    .IncluirCampo(a => a.AlteraVencimento, "Altera Vencimento")
                    .PermitirEdicao()
                    .IncluirCampo(a => a.AlteraDesconto, "Altera Desconto Comissionado")
                    .PermitirEdicao()
                    .IncluirCampo(a => a.AteraAbatimento, "Altera Abatimento")
                    .PermitirEdicao()
                    .IncluirCampo(a => a.ProcessamentoAutomatico, "Processamento Automático")
                    .PermitirEdicao()
                    .IncluirCampo(a => a.InclusaoDeProtestoNegativacao, "Inclusão de Protesto ou Negativação")
                    .PermitirEdicao();
            ViewActions.CellValueChanged += (s, a) => AtualizaFormularioParaModoUpdate();

            ViewStatus
                .DefinirColunasCom<ContratoBancarioComandoDaRemessaStatus>()
                .IncluirCampo(a => a.Sel, "Sel")
                .PermitirEdicao()
                .IncluirCampo(a => a.Codigo, "Codigo")
                .IncluirCampo(a => a.Descricao, "Descrição");
            ViewStatus.CellValueChanged += (s, a) => AtualizaFormularioParaModoUpdate();
        }

        /// <summary>
        /// Sets up nine pairs of code and name text boxes, each pair going through the two-argument
        /// overload to get its own account selection list.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil()
        {
            FormatarListaDeSelecaoParaContaContabil(txtAccountingAccount, txtAccountingAccountName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountExpenses, txtAccountExpensesName);
            FormatarListaDeSelecaoParaContaContabil(txtLowOnRegistryAccount, txtLowOnRegistryAccountName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountDown, txtAccountDownName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountDiscount, txtAccountDiscountName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountTax, txtAccountTaxName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountIOF, txtAccountIOFName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountFineInterest, txtAccountFineInterestName);
            FormatarListaDeSelecaoParaContaContabil(txtAccountStandardDiscount, txtAccountStandardDiscountName);
        }

        /// <summary>
        /// Both boxes use one resolved project source. Each parameter names the property its box
        /// searches on (PrjCode or PrjName). Both boxes share the before and after handlers, so a
        /// pick from either box fills both.
        /// </summary>
        private void FormatarListaDeSelecaoProjeto()
        {
            var todoProjetos = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            var parametroProjeto = new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjCode));
            var parametroProjetoNome = new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjName));

            txtPrjCode.CriarListaDeSelecaoPara(this, todoProjetos, parametroProjeto, AntesDeSelecionarUmaProjeto, AposSelecionarUmProjeto);
            txtPrjName.CriarListaDeSelecaoPara(this, todoProjetos, parametroProjetoNome, AntesDeSelecionarUmaProjeto, AposSelecionarUmProjeto);
        }

        private void AposSelecionarUmProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArgs)
        {
            try
            {
                // A null selection leaves both the contract and the two boxes unchanged.
                if (projetoArgs.ObjetoSelecionado == null) return;

                this._contratoBancario.Projeto = projetoArgs.ObjetoSelecionado.PrjCode;
                this._contratoBancario.ProjetoNome = projetoArgs.ObjetoSelecionado.PrjName;
                this.txtPrjCode.EditValue = projetoArgs.ObjetoSelecionado.PrjCode;
                this.txtPrjName.EditValue = projetoArgs.ObjetoSelecionado.PrjName;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// With no company database, this sets PararExecucao and throws; the catch in this same
        /// method shows the message. Otherwise it passes the company's BancoDeDados so the lookup
        /// queries that database.
        /// </summary>
        private void AntesDeSelecionarUmaProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArgs)
        {
            try
            {
                if (this._contratoBancario.EmpresaLocal?.BancoDeDados == null)
                {
                    projetoArgs.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa.");
                }

                projetoArgs.BancoDeDados = this._contratoBancario.EmpresaLocal.BancoDeDados;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private void FormatarListaDeSelecaoFormaDePagamento()
        {
            var todoFormaDePagamento = this.Resolve<ITodasListaDeSelecao<FormaDePagamento>>();

            var parametroFormaDePagamento = new ListaDeSelecaoParametroFormaDePagamento(nameof(FormaDePagamento.Codigo));
            var parametroFormaDePagamentoNome = new ListaDeSelecaoParametroFormaDePagamento(nameof(FormaDePagamento.Descricao));

            txtPaymentMethod.CriarListaDeSelecaoPara(this, todoFormaDePagamento, parametroFormaDePagamento, AntesDeSelecionarUmaFormaDePagamento, AposSelecionarUmaFormaDePagamento);
            txtPayMethodName.CriarListaDeSelecaoPara(this, todoFormaDePagamento, parametroFormaDePagamentoNome, AntesDeSelecionarUmaFormaDePagamento, AposSelecionarUmaFormaDePagamento);
        }

        private void AposSelecionarUmaFormaDePagamento(object arg1, ListaDeSelecaoEventArg<FormaDePagamento> formaArgs)
        {
            try
            {
                if (formaArgs.ObjetoSelecionado == null) return;

                this._contratoBancario.FormaDePagamento = formaArgs.ObjetoSelecionado.Codigo;
                this._contratoBancario.FormaDePagamentoNome = formaArgs.ObjetoSelecionado.Descricao;
                this.txtPaymentMethod.EditValue = formaArgs.ObjetoSelecionado.Codigo;
                this.txtPayMethodName.EditValue = formaArgs.ObjetoSelecionado.Descricao;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Unlike the project handler, this method has no try/catch. The exception thrown after
        /// PararExecucao is set goes back to whatever raised the event.
        /// </summary>
        private void AntesDeSelecionarUmaFormaDePagamento(object arg1, ListaDeSelecaoEventArg<FormaDePagamento> formaDePagamentoArgs)
        {
            if (this._contratoBancario.EmpresaLocal?.BancoDeDados == null)
            {
                formaDePagamentoArgs.PararExecucao = true;
                throw new Exception("Por favor informe uma empresa.");
            }

            // This object is built only to derive the codes used in the filters below: the boleto
            // payment means, the receipt payment type, and the active flag.
            var formaDePagamento = new FormaDePagamento()
            {
                MeioDePagamento = MeiosDaFormaDePagamento.Boleto,
                TipoDePagamento = TiposDaFormaDePagamento.Recebimento,
                AtivoEnum = SimNaoEnum.Sim
            };

            formaDePagamentoArgs.BancoDeDados = this._contratoBancario.EmpresaLocal.BancoDeDados;

            // Each of the three IgualA conditions must match, so the list shows only payment
            // methods whose means code, type code and Ativo value equal the template's. This
            // replaces any earlier CondicaoLista every time the lookup opens.
            var condicoes = new List<CondicaoListaDeSelecao>()
            {
                new CondicaoListaDeSelecao {Operacao = CondicaoOperacaoEnum.IgualA, Propriedade = nameof(FormaDePagamento.CodigoDoMeioDeDePagamento),ValorDaPropriedade = formaDePagamento.CodigoDoMeioDeDePagamento },
                new CondicaoListaDeSelecao {Operacao = CondicaoOperacaoEnum.IgualA, Propriedade = nameof(FormaDePagamento.CodigoDoTipoDePagamento),ValorDaPropriedade = formaDePagamento.CodigoDoTipoDePagamento },
                new CondicaoListaDeSelecao {Operacao = CondicaoOperacaoEnum.IgualA, Propriedade = nameof(FormaDePagamento.Ativo),ValorDaPropriedade = formaDePagamento.Ativo },
            };

            formaDePagamentoArgs.CondicaoLista = condicoes;
        }
    }
}
