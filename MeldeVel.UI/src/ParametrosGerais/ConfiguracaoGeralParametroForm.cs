/*
 * Loads the single general-parameter record from the service, or starts a new one when the service
 * returns null, and binds each of its properties to a control on this dialog. Control edits call
 * back into AtualizarFormMode, which sets the OK button's mode from whether the record already has
 * a Codigo. Clicking OK copies the control values back into the record, saves it, switches to
 * Visualizar and reloads the record; a second OK click in that mode just closes the dialog.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.ComponentModel;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.UI.ParametrosGerais
{
    public partial class ConfiguracaoGeralParametroForm : Form
    {
        private ParametroGeral _parametroGeral;
        private readonly IServicoDeParametrosGerais _servicoDeParametrosGerais;
        private IFormulario<ParametroGeral> _formularioParametrosGerais;
        /// <summary>
        /// Adicionar, Atulizar or Visualizar; Salvar reads it to choose between saving and closing.
        /// </summary>
        private BoFormMode _formMode;
        private readonly IPermissao _permissao;

        public ConfiguracaoGeralParametroForm(IServicoDeParametrosGerais servicoDeParametrosGerais)
        {
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();

            _permissao.TemPermisssao(Seguranca.ConfiguracoesParametroGeral, TipoDePermissaoEnum.Atualizar);

            _servicoDeParametrosGerais = servicoDeParametrosGerais;

            _parametroGeral = _servicoDeParametrosGerais.Obter();

            // A null result means no record exists yet, so a fresh ParametroGeral is edited in
            // Adicionar mode.
            if (_parametroGeral == null)
            {
                _parametroGeral = new ParametroGeral();
                _formMode = BoFormMode.Adicionar;
            }
            else
                _formMode = BoFormMode.Atulizar;

            UpdateFormMode(cmdOk, _formMode);

            // Runs after _parametroGeral is assigned, because the telephone combo selects its
            // value from that record.
            InicializarFormulario();
        }

        private void InicializarFormulario()
        {
            // Both combos are filled before binding and PreencheControles, so the record's values
            // have matching items to select.
            FormatarComboNomeFilial();
            FormatarComboTelefoneParceiro();
            FormatarControles();
            PreencheControles();            
            // Attached only after PreencheControles, so loading the saved value does not raise
            // this handler.
            chkGavarLogsErrosNoBanco.CheckedChanged += ChkGavarLogsErrosNoBanco_CheckedChanged;
        }

        private void FormatarComboNomeFilial()
        {
            var origemNomeFilial = this.Resolve<ITodosOsEnumeradores>().ObterTodos<OrigemNomeFilialEnum>();
            cboOrigemNomeFilial.PreencherComboCom(origemNomeFilial, c => c.ID.To<int>(), c => c.Description);
        }

        private void FormatarComboTelefoneParceiro()
        {
            var origemNomeFilial = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ConfiguracaoDeTelefoneNoParceiroEnum>();
            // Clearing first keeps items from being added twice if this method runs again.
            cboConfigTelefoneParceiro.ValidValues.Clear();
            origemNomeFilial.ForEach(b => { this.cboConfigTelefoneParceiro.ValidValues.Add(b.ID.To<int>(), b.Description); });
            this.cboConfigTelefoneParceiro.Select(_parametroGeral.ConfigTelefoneNoParceiro, BoSearchKey.psk_ByValue);
        }

        private void FormatarControles()
        {
            // Each Para call pairs one ParametroGeral property with a control; the resulting
            // object both fills the screen and writes values back.
            _formularioParametrosGerais = this.DefinirControlesPara<ParametroGeral>()
                .Para(c => c.SalvaLogNoBanco, chkGavarLogsErrosNoBanco)
                .Para(c => c.NrTentativaProcessamentoRetorno, NrTentativaProcessamentoRetornoEd)
                .Para(c => c.ExibirSomenteTituloFilialUsuario, chkExibirSomenteTituloFilialUsuario)
                .Para(c => c.DiasParaFiltroDeMovimentosDeCartao, txtDiasParaFiltroDeMovimentoDeCartao)
                .Para(c => c.HabilitarPropriedadeDados, chkHabilitarPropriedadeDados)
                .Para(c => c.OrigemNomeFilial, cboOrigemNomeFilial)
                .Para(c => c.ConfigTelefoneNoParceiro, cboConfigTelefoneParceiro)
                .Para(c => c.AjustarDpiNoPdf, chkAjustarDpiNoPdf)
                .Para(c => c.IgnorarAvisoDeOrcamentoDoSap, chkIgnorarAvisoOrcamentoDoSap);

            _formularioParametrosGerais.AdicionarControleDeAlteracao(AtualizarFormMode);
        }

        private void AtualizarFormMode(object sender, EventArgs e) { AtualizarFormMode(); }
        

        private void PreencheControles()
        {
            if (_parametroGeral != null)
                _formularioParametrosGerais.PreencherTela(_parametroGeral);
        }

        private void ChkGavarLogsErrosNoBanco_CheckedChanged(object sender, EventArgs e) { AtualizarFormMode(); }

        private void AtualizarFormMode()
        {
            // A Codigo of 0 means the record was never saved, giving Adicionar; any other value,
            // for example 5, gives Atulizar.
            this._formMode = _parametroGeral.Codigo != default(decimal) ? BoFormMode.Atulizar : BoFormMode.Adicionar;
            UpdateFormMode(this.cmdOk, _formMode);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            Salvar();            
        }

        private void Salvar()
        {
            try
            {
                // Salvar sets Visualizar after a save, so an OK click without further edits closes
                // the form instead of saving again.
                if (_formMode == BoFormMode.Visualizar)
                {
                    Close();
                    return;
                }

                _permissao.TemPermisssao(Seguranca.ConfiguracoesParametroGeralAtualizar, TipoDePermissaoEnum.Atualizar);

                // Control values are copied into the record only now, so Cancel leaves the record
                // unchanged.
                _formularioParametrosGerais.PreencherPropriedades(_parametroGeral);
                _servicoDeParametrosGerais.Salvar(_parametroGeral);
                _formMode = BoFormMode.Visualizar;
                UpdateFormMode(cmdOk, _formMode);
                // Reloads the record so later mode checks see the Codigo assigned by the save.
                _parametroGeral = _servicoDeParametrosGerais.Obter();
            }
            catch (Exception ex)
            {
                // On any exception the form stays open and _formMode keeps its previous value, so
                // OK can be retried.
                this.ShowMessageError(ex);
            }
        }
    }
}
