/*
 * Shows a dialog that records either the withdrawal or the return of a card equipment, choosing
 * between them from the history record's Codigo. Codigo 0 puts the form in add mode: partner,
 * project and withdrawal date can be edited, and OK calls Retirar. Codigo above 0 puts it in
 * update mode: only the return date can be edited, and OK calls Devolver. The record passed in is
 * shared state. Its properties are copied into the controls at startup, the selection callbacks
 * write into it, and it is refilled from the controls before it is handed to the service.
 */
namespace MeldeVel.UI.ConciliacaoDeCartao.Equipamentos
{
    using System;
    using System.Windows.Forms;
    using Dominio.Comum.ListaDeSelecao;
    using Dominio.ConciliacaoDeCartao.Equipamentos;
    using Dominio.Parceiros;
    using Dominio.Sbo.Projetos;
    using Obberel.UI;
    using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
    using Obberel.UI.Helpers.Extentions;
    using Pagamentos.Extensoes;
    using Sbo;

    public partial class EquipamentoDeCartaoRetiradaForm : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's own instance is changed in place by the selection callbacks and by
        /// PreencherClasse, so the caller sees the edited values after the dialog closes.
        /// </summary>
        private readonly EquipamentoDeCartaoHistorico _equipamentoDeCartaoHistorico;
        private readonly IServicoDeEquipamentoDeCartao _servicoDeEquipamentoDeCartao;
        /// <summary>
        /// Stays null until FormatarControles assigns it, so nothing may call PreencherTela or
        /// PreencherPropriedades before that.
        /// </summary>
        private IFormulario<EquipamentoDeCartaoHistorico> _formularioContrato;

        public EquipamentoDeCartaoRetiradaForm(EquipamentoDeCartaoHistorico equipamentoDeCartaoHistorico, IServicoDeEquipamentoDeCartao servicoDeEquipamentoDeCartao)
        {
            _equipamentoDeCartaoHistorico = equipamentoDeCartaoHistorico;
            _servicoDeEquipamentoDeCartao = servicoDeEquipamentoDeCartao;

            InitializeComponent();
            // Must run after InitializeComponent, because it subscribes to and configures the
            // controls created there.
            PrepararTela();
            parceiroEdit.Focus();
        }

        /// <summary>
        /// Order matters: FormatarControles must come before PreencherTela, which needs the
        /// bindings. LimparControlesQuandoForNovoRegistro must come last so that its clearing
        /// overrides the values that PreencherTela loaded.
        /// </summary>
        private void PrepararTela()
        {
            cmdOk.Click += CmdOk_Click;
            ParaparListasDeSelecao();
            FormatarControles();
            AtualizaStatusDoFormularioPara();
            _formularioContrato.PreencherTela(_equipamentoDeCartaoHistorico);
            AtivaInativarControles();
            LimparControlesQuandoForNovoRegistro();
        }

        /// <summary>
        /// Codigo 0 enables the withdrawal fields and disables the return date. Codigo 5 does the
        /// reverse. A negative Codigo enables none of these controls.
        /// </summary>
        private void AtivaInativarControles()
        {
            parceiroEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo == 0;
            parceiroNomeEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo == 0;
            projetoEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo == 0;
            projetoNomeEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo == 0;
            dataRetiradaEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo == 0;
            dataDevolucaoEdit.Properties.Enabled = _equipamentoDeCartaoHistorico.Codigo > 0;
        }

        private void AtualizaStatusDoFormularioPara()
        {
            // CmdOk_Click later reads this FormMode to choose both the confirmation wording and
            // which service operation to call.
            var formModo = _equipamentoDeCartaoHistorico.Codigo > 0 ? BoFormMode.fm_UPDATE_MODE : BoFormMode.fm_ADD_MODE;
            UpdateFormMode(cmdOk, formModo);
        }

        private void LimparControlesQuandoForNovoRegistro()
        {
            try
            {
                // On an existing record the loaded withdrawal data stays visible, and only the
                // return date is blanked for the user to fill in.
                if (_equipamentoDeCartaoHistorico.Codigo > 0)
                {
                    dataDevolucaoEdit.Text = string.Empty;
                    return;
                }

                // A new record drops partner, project and both dates from PreencherTela. The
                // serial number and the observation keep their loaded values.
                parceiroEdit.EditValue = null;
                parceiroNomeEdit.EditValue = null;
                projetoEdit.EditValue = null;
                projetoNomeEdit.EditValue = null;
                dataDevolucaoEdit.Text = string.Empty;
                dataRetiradaEdit.EditValue = null;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void FormatarControles()
        {
            // The same mapping works in both directions: PreencherTela copies record to controls,
            // and PreencherPropriedades copies controls to record. The return date edit is not
            // mapped, so PreencherClasse sets DataTermino by hand.
            _formularioContrato = this.DefinirControlesPara<EquipamentoDeCartaoHistorico>()
                                      .Para(c => c.EquipamentoCodigo, equipamentoEdit)
                                      .Para(c => c.ParceiroCodigo, parceiroEdit)
                                      .Para(c => c.ParceiroNome, parceiroNomeEdit)
                                      .Para(c => c.Projeto, projetoEdit)
                                      .Para(c => c.ProjetoNome, projetoNomeEdit)
                                      .Para(c => c.DataInicio, dataRetiradaEdit)
                                      .Para(c => c.Observacao, observacaoEdit);
        }

        private void ParaparListasDeSelecao()
        {
            // The code edit and the name edit share one list source and one callback, so picking
            // from either one fills both fields.
            var tipoDeListaDeSelecaoDeParceiros = AppExtentions.Resolve<ITodasListaDeSelecao<Parceiro>>(this);

            var parceiroListaDeSelecaoParametroSERI = new ListaDeSelecaoParametroParceiro("Codigo");
            var parceiroListaDeSelecaoParametroNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            parceiroEdit.CriarListaDeSelecaoPara(this, tipoDeListaDeSelecaoDeParceiros, parceiroListaDeSelecaoParametroSERI, null, AposSelecionarUmParceiro);
            parceiroNomeEdit.CriarListaDeSelecaoPara(this, tipoDeListaDeSelecaoDeParceiros, parceiroListaDeSelecaoParametroNome, null, AposSelecionarUmParceiro);

            var tipoDeListaDeSelecaoDeProjetos = AppExtentions.Resolve<ITodasListaDeSelecao<SboProjeto>>(this);

            var projetoListaDeSelecaoParametroSERI = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            var projetoListaDeSelecaoParametroNome = new ListaDeSelecaoParametroSboProjeto("PrjName");

            projetoEdit.CriarListaDeSelecaoPara(this, tipoDeListaDeSelecaoDeProjetos, projetoListaDeSelecaoParametroSERI, null, AposSelecionarUmProjeto);
            projetoNomeEdit.CriarListaDeSelecaoPara(this, tipoDeListaDeSelecaoDeProjetos, projetoListaDeSelecaoParametroNome, null, AposSelecionarUmProjeto);
        }

        private void AposSelecionarUmProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoEventArg)
        {
            try
            {
                // If nothing is selected, the return leaves the project fields and the record
                // unchanged.
                if (projetoEventArg.ObjetoSelecionado == null)
                    return;

                projetoEdit.EditValue = projetoEventArg.ObjetoSelecionado.PrjCode;
                projetoNomeEdit.EditValue = projetoEventArg.ObjetoSelecionado.PrjName;
                _equipamentoDeCartaoHistorico.Projeto = projetoEventArg.ObjetoSelecionado.PrjCode;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroEventArg)
        {
            try
            {
                // If nothing is selected, the return keeps the current partner.
                if (parceiroEventArg.ObjetoSelecionado == null)
                    return;

                parceiroEdit.EditValue = parceiroEventArg.ObjetoSelecionado.Codigo;
                parceiroNomeEdit.EditValue = parceiroEventArg.ObjetoSelecionado.RazaoSocial;
                _equipamentoDeCartaoHistorico.ParceiroCodigo = parceiroEventArg.ObjetoSelecionado.Codigo;
                _equipamentoDeCartaoHistorico.ParceiroNome = parceiroEventArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Add mode asks about a "Retirada". Every other mode asks about a "Devolução".
                var mensagemConfirmacao = FormMode == BoFormMode.fm_ADD_MODE ? "Retirada" : "Devolução";
                if (!this.ConfirmQuertion($"Deseja realizar a {mensagemConfirmacao} do equipemento selecionado?"))
                    return;

                // Copies the controls into the record before the service call, so the service
                // receives what is on screen rather than only the values set by the callbacks.
                PreencherClasse();

                switch (FormMode)
                {
                    case BoFormMode.fm_ADD_MODE: 
                        _servicoDeEquipamentoDeCartao.Retirar(_equipamentoDeCartaoHistorico);
                        break;
                    case BoFormMode.fm_UPDATE_MODE: 
                        _servicoDeEquipamentoDeCartao.Devolver(_equipamentoDeCartaoHistorico);
                        break;
                }

                ShowSucessfullMessage("Operação realizada com sucesso.");
                // The OK result is set only after the service call returns. An exception skips it
                // and leaves the dialog open with an error message.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void PreencherClasse()
        {
            _formularioContrato.PreencherPropriedades(_equipamentoDeCartaoHistorico);
            // Runs in both modes, so in add mode DataTermino comes from the return date edit that
            // was disabled and cleared.
            _equipamentoDeCartaoHistorico.DataTermino = dataDevolucaoEdit.DateTime;
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel lets the caller tell that no service operation was performed.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
