/*
 * Edits a bank contract in a partial Windows form and keeps its dependent controls consistent. The
 * constructor checks write permission, resolves its services and, outside add mode, reloads the
 * contract. It then builds and fills the controls and applies the initial visibility rules. Event
 * handlers are wired only after that, so filling the controls does not reach these handlers. Each
 * handler shows or hides, enables or disables, or clears related controls, and reports any
 * exception through ShowMessageError instead of letting it escape. Choosing an API version or
 * environment looks up an API definition, whose flags decide which credential, URL, token and
 * certificate fields appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using LicenseControlLib;
using log4net;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
	public partial class FormContratoBancario : Form
	{
		private Dictionary<string, List<ContratoBancarioAcoesDaRemessa>> _acoesDaRemessa = new Dictionary<string, List<ContratoBancarioAcoesDaRemessa>>();
		/// <summary>
		/// Semicolon-terminated list of file patterns that is written into a contract passed in
		/// while the form is in add mode.
		/// </summary>
		private readonly string _defaultFilterByIdentifyReturnFiles = "*.RET;";
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Outside add mode the contract object passed in is only a key: it is replaced by a fresh
		/// load. In add mode it is kept, but modality and return-file filter are reset.
		/// </summary>
		public FormContratoBancario(ContratoBancario contratoBancario = null, BoFormMode pMode = BoFormMode.fm_VIEW_MODE, int contratoId = 0)
		{
			var permissao = this.Resolve<IPermissao>();
			// The write-permission check runs before InitializeComponent, so it happens before any
			// control exists.
			permissao.TemPermisssao(Seguranca.CobrancaContrato, TipoDePermissaoEnum.Escrita, true);

			InitializeComponent();

			_contratoBancario = contratoBancario;
			_servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
			_servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
			_todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
			_todasAsModalidadeDeBoleto = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
			_todosOsStatusDeBoleto = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
			_servicoDeArquivoCobranca = this.Resolve<IServicoDeArquivoCobranca>();
			_servicoDeSboCentroDeCusto = this.Resolve<IServicoDeSboCentroDeCusto>();
			_todosOsContratoBancarioLayoutCustomizado = this.Resolve<ITodosOsContratoBancarioLayoutCustomizado>();
			_servicoDeContaCorrente = this.Resolve<IServicoDeContaCorrente>();
			_todosOsCorrespondenteBancario = this.Resolve<ITodosOsCorrespondenteBancario>();
			_servicoCustodiaCheque = this.Resolve<IServicoCustodiaCheque>();
			FormMode = pMode;
			_atualizandoLicenca = false;
			_excessaoLicencaDisparada = false;

			// The passed contract's Codigo takes priority over contratoId. For example, a null
			// contract with contratoId 15 loads contract 15, while a contract with Codigo 7 loads
			// 7 whatever contratoId is.
			if (pMode != BoFormMode.fm_ADD_MODE)
				_contratoBancario = _servicoDeContratoBancario.ObterPor(_contratoBancario?.Codigo ?? contratoId, true, false);

			_servicoApiDeRegistroDeCyroNor = this.Resolve<IServicoApiDeRegistroDeCyroNor>();

			// FormMode was assigned from pMode above, so this branch matches the earlier pMode
			// checks.
			if (FormMode == BoFormMode.fm_ADD_MODE)
			{
				if (_contratoBancario != null)
				{
					_contratoBancario.ModalidadeEnum = ModalidadeDeBoletoEnum.Nenhum;
					_contratoBancario.FiltroIdentificarArquivoRetorno = _defaultFilterByIdentifyReturnFiles;
				}
				MudarFormularioParaInclusao();
			}

			PrepararFormulario();

			FormatarControles();

			CriarEAdicionarMenuLicencas();

			PreencherControlesDaTela();

			// These handlers are invoked directly with null sender and arguments, before any event
			// is wired, so their effect is applied to the initial screen state.
			discountBoeEnableCheck_CheckedChanged(null, null);
			interestBoeEnableCheck_CheckedChanged(null, null);
			installmentClosedBeahaviorCombBox_SelectedIndexChanged(null, null);
			// A null contract hides the VAN API fields and disables the fine, interest and
			// discount account fields. The cheque button is also hidden because
			// ContratoImplentadoCheque returns false.
			MostrarEsconderIntegracaoVanApi(_contratoBancario != null && _contratoBancario.IntegracaoVanApi);
			MostrarEsconserConfiguracaoCheque(ContratoImplentadoCheque());
			HabilitaDesabilitaContaContbilMultaJurosDiscontos(_contratoBancario != null && _contratoBancario.NaoConsiderarConfiguracaoMoedas);
			FormatLayoutImageCustom();

			// Subscriptions come after PreencherControlesDaTela, so values set while filling the
			// screen do not reach these handlers.
			cboLayoutBillOfExchange.SelectedValueChanged += CboLayoutBillOfExchange_SelectedValueChanged;
			cboInstallmentClosedBeahavior.SelectedValueChanged += installmentClosedBeahaviorCombBox_SelectedIndexChanged;
			cmdEditarLayout.Click += CmdEditarLayout_Click;
			chkReturnNotAccounting.Click += ChkReturnNotAccounting_Click;
			pathForImageLogoText.ButtonClick += PathForImageLogoText_ButtonClick;
			campaignImagePathText.ButtonClick += CampaignImagePathText_ButtonClick;
			chkUseProcessAutomaticReturn.CheckStateChanged += ChkUseProcessAutomaticReturn_CheckStateChanged;
			cboLayoutReturn.EditValueChanged += CboLayoutReturn_EditValueChanged;
			chkValueInPercent.CheckStateChanged += ChkValueInPercent_CheckStateChanged;
			cboLayoutRemittance.EditValueChanged += CboLayoutRemittance_EditValueChanged;
			chkImprimirModeloFaturaComBoleto.CheckStateChanged += ChkImprimirModeloFaturaComBoleto_CheckStateChanged;
			cmdModeloFatura.Click += CmdModeloFatura_Click;
			chkGerarArquivoCsvEmailClienteRemessa.CheckStateChanged += ChkGerarArquivoCsvEmailClienteRemessa_CheckStateChanged;
			cbVersaoApi.SelectedValueChanged += CbVersaoApi_EditValueChanged;
			cbTipoAmbienteApi.SelectedValueChanged += CbTipoAmbienteApi_EditValueChanged;
			chbtDemon.Click += ChbtDemon_Click;
			chbtInstrucao.Click += ChbtInstrucao_Click;
			cbTipoProtestoNegativacao.SelectedValueChanged += CbTipoProtestoNegativacaoOnSelectedValueChanged;
			chkIntegracaoVanApi.CheckStateChanged += ChkIntegracaoVanApiOnCheckStateChanged;
			chkHabilitarWebHook.CheckStateChanged += chkHabilitarWebHook_CheckStateChanged;
			chkNaoConsiderarConfiguracaoMoedas.CheckStateChanged += chkNaoConsiderarConfiguracaoMoedas_CheckStateChanged;
			journalEntryHistButton.Click += journalEntryHistButton_Click;
			chkBaixarCrNaContaDoRetorno.CheckStateChanged += chkBaixarCrNaContaDoRetorno_CheckStateChanged;

			// Runs last, after all subscriptions, and only for contracts that were loaded rather
			// than created.
			if (pMode != BoFormMode.fm_ADD_MODE)
				AtualizarFormModeParaOk();
		}

		/// <summary>
		/// True only for a contract that has a nonzero Codigo and whose BancoId matches a bank in
		/// the cheque-custody layout list. New or null contracts return false without calling the
		/// service.
		/// </summary>
		private bool ContratoImplentadoCheque()
		{
			if (_contratoBancario == null || _contratoBancario?.Codigo == 0) return false;
			List<Banco> todosOsBancos = _servicoCustodiaCheque.ObterBancosLayoutCheque();
			return todosOsBancos.Exists(b => _contratoBancario.BancoId == b.Id);
		}

		private void MostrarEsconserConfiguracaoCheque(bool visivel)
		{
			cmdConfiguracaoCheque.Visible = visivel;
		}

		private void ChkIntegracaoVanApiOnCheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				// The pattern check makes the handler a no-op when the sender is not a CheckBox,
				// including a null sender.
				if (!(sender is CheckBox chk)) return;
				MostrarEsconderIntegracaoVanApi(chk.Checked);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void MostrarEsconderIntegracaoVanApi(bool exibir)
		{
			// One flag drives the label, the combo and the "do not save remittance file in
			// directory" checkbox together.
			vanApiCodigoLb.Visible = chkVanApiNaoSalvarArquivoRemessaDiretorio.Visible = cbVanApiCodigo.Visible = exibir;
		}

		private void chkHabilitarWebHook_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is CheckBox chk)) return;
				MostrarEsconderVersaoWebHook(chk.Checked);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}


		private void MostrarEsconderVersaoWebHook(bool exibir)
		{
			lbVersaoWebHook.Visible = cbVersaoWebHook.Visible = exibir;
		}

		/// <summary>
		/// When currency configuration is ignored, the two return-related checkboxes are forced off
		/// and locked. The AND on each Checked line keeps the current value when unchecked and
		/// forces false when checked. Unchecking re-enables them but does not restore an earlier
		/// check.
		/// </summary>
		private void chkNaoConsiderarConfiguracaoMoedas_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is CheckBox chk)) return;
				chkReturnNotAccounting.Checked = !chk.Checked && chkReturnNotAccounting.Checked;
				chkReturnNotAccounting.Enabled = !chk.Checked;

				chkBaixarCrNaContaDoRetorno.Checked = !chk.Checked && chkBaixarCrNaContaDoRetorno.Checked;
				chkBaixarCrNaContaDoRetorno.Enabled = !chk.Checked;
				
				// The fine, interest and discount account fields are enabled only while currency
				// configuration is ignored, the opposite of the two checkboxes above.
				HabilitaDesabilitaContaContbilMultaJurosDiscontos(chk.Checked);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void HabilitaDesabilitaContaContbilMultaJurosDiscontos(bool exibir)
		{
			txtAccountFineInterest.Enabled =
				txtAccountFineInterestName.Enabled =
					txtAccountStandardDiscount.Enabled =
						txtAccountStandardDiscountName.Enabled = exibir;
		}

		/// <summary>
		/// Checking this box checks and locks chkReturnNotAccounting, and clears and locks
		/// chkPostReturnAccount. Unchecking unlocks both and unchecks chkReturnNotAccounting, but
		/// leaves chkPostReturnAccount unchecked.
		/// </summary>
		private void chkBaixarCrNaContaDoRetorno_CheckStateChanged(object sender, EventArgs e)
		{
			if (!(sender is CheckBox chk)) return;

			chkReturnNotAccounting.Checked = chk.Checked;
			chkReturnNotAccounting.Enabled = !chk.Checked;

			if (chk.Checked)
			{
				chkPostReturnAccount.Checked = false;
			}
			chkPostReturnAccount.Enabled = !chk.Checked;
		}

		private void CbTipoProtestoNegativacaoOnSelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is ComboBox combo)) return;
				// An empty selection falls back to 0, and that value is cast to the enum.
				TipoProtestoNegativacaoEnum tipoSelecionado = (TipoProtestoNegativacaoEnum)(combo.Selected?.Value ?? 0);
				MostrarEsconderDiasParaProtestoNegativacao(tipoSelecionado);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void MostrarEsconderDiasParaProtestoNegativacao(TipoProtestoNegativacaoEnum tipoProtesto)
		{
			// The days field is hidden for the three listed types and shown for every other type.
			List<TipoProtestoNegativacaoEnum> listaExibir = new List<TipoProtestoNegativacaoEnum> { TipoProtestoNegativacaoEnum.SemProtesto, TipoProtestoNegativacaoEnum.ApartirDeAmanha, TipoProtestoNegativacaoEnum.ApartirDoDiaSeguinteAoVencimento };
			lblProtest.Visible = txtProtest.Visible = !listaExibir.Contains(tipoProtesto);
		}

		private void ChbtInstrucao_Click(object sender, EventArgs e)
		{
			try
			{
				// PreencherClasse runs before the dialog is built from _contratoBancario. The
				// dialog's Template is copied to both the memo and the contract only on OK; cancel
				// leaves both unchanged.
				PreencherClasse();

				FormContratoBancarioHistoricoDemonstrativo form = new FormContratoBancarioHistoricoDemonstrativo(_contratoBancario, _contratoBancario.InstrucoesParaBoleto);

				if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

				txtInstructionForBillOfExchangeMemo.Text = form.Template;
				_contratoBancario.InstrucoesParaBoleto = form.Template;
				AtualizaFormularioParaModoUpdate();
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		/// <summary>
		/// Same flow as ChbtInstrucao_Click, applied to the Demonstrativo text instead of the
		/// boleto instructions.
		/// </summary>
		private void ChbtDemon_Click(object sender, EventArgs e)
		{
			try
			{
				PreencherClasse();

				FormContratoBancarioHistoricoDemonstrativo form = new FormContratoBancarioHistoricoDemonstrativo(_contratoBancario, _contratoBancario.Demonstrativo);

				if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

				txtDemonstrative.Text = form.Template;
				_contratoBancario.Demonstrativo = form.Template;
				AtualizaFormularioParaModoUpdate();
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void CbTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The environment combo only triggers a reload. The API code comes from
				// cbVersaoApi, so the URLs are recomputed for the newly selected environment.
				if (sender is not ComboBox) return;

				string codigo = cbVersaoApi.Selected?.Value?.ToString();
				CarregarApiSelecionada(codigo);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void CbVersaoApi_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (sender is not ComboBox combo) return;

				string codigo = combo.Selected?.Value?.ToString();
				CarregarApiSelecionada(codigo);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void CarregarApiSelecionada(string codigo)
		{
			// A null code or "0" (decimal zero formatted with the invariant culture) means no API
			// is chosen. The token and registration URLs are cleared and every API parameter
			// control is hidden.
			if (codigo == null || codigo == decimal.Zero.ToString(System.Globalization.CultureInfo.InvariantCulture))
			{
				edUrlTokenApi.EditValue = edUrlRegistroBoletoApi.EditValue = string.Empty;
				ExibirEsconderParametrosApi(null);
				return;
			}

			// The service resolves the API definition by code. A null result goes through the same
			// hide-everything path in ExibirEsconderParametrosApi.
			IRegistroOnlineCobrancaApi apiSelecionada = _servicoApiDeRegistroDeCyroNor.ObterPor(codigo);
			ExibirEsconderParametrosApi(apiSelecionada);
		}

		private void ExibirEsconderParametrosApi(IRegistroOnlineCobrancaApi apiSelecionada)
		{
			if (apiSelecionada == null)
			{
				lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible =
					lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible =
					lbUrlToken.Visible = edUrlTokenApi.Visible =
					lbUrlRegistroBoleto.Visible = edUrlRegistroBoletoApi.Visible =
					lbToken.Visible = edTokenApi.Visible =
					lbValidadeToken.Visible = edValidadeTokenApi.Visible =
					lbCertificado.Visible = cbCertificadoApi.Visible =
					cmdParametrosApi.Visible =
					cmdTesteBoletoApi.Visible =
					chkHabilitarWebHook.Visible =
					lbVersaoWebHook.Visible = cbVersaoWebHook.Visible = false;
				return;
			}

			// An empty environment selection becomes 0. Only Homologacao selects the test URIs;
			// any other value selects the production URIs.
			EnumTipoAmbienteProcessoApi ambienteSelecionado = (EnumTipoAmbienteProcessoApi)(cbTipoAmbienteApi.Selected?.Value ?? 0).To<int>();
			bool ambienteTeste = ambienteSelecionado.Equals(EnumTipoAmbienteProcessoApi.Homologacao);
			
			lbChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
			// For each authentication key, one flag sets label visibility, editor visibility and
			// editor enabling together. A separate flag masks the editor as a password field.
			lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao1;
			edChaveAutenticacao1Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao1EhSenha;
			
			lbChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
			lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao2;
			edChaveAutenticacao2Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao2EhSenha;

			lbChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
			lbChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao3;
			edChaveAutenticacao3Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao3EhSenha;

			lbUrlRegistroBoleto.Visible = edUrlRegistroBoletoApi.Visible = apiSelecionada.ExibirUriRegistro;
			// The URL is written even when its field is hidden by ExibirUriRegistro, so the value
			// still follows the environment.
			edUrlRegistroBoletoApi.EditValue = ambienteTeste ? apiSelecionada.UriRegistroTeste : apiSelecionada.UriRegistro;

			lbUrlToken.Visible = edUrlTokenApi.Visible = apiSelecionada.ExibirUriToken;
			edUrlTokenApi.EditValue = ambienteTeste ? apiSelecionada.UriTokenTeste : apiSelecionada.UriToken;
			
			lbToken.Text = apiSelecionada.LabelToken;
			lbToken.Visible = edTokenApi.Visible = apiSelecionada.ExibirToken;
			lbValidadeToken.Visible = edValidadeTokenApi.Visible = apiSelecionada.ExibirGravarValidadeToken;
			cmdParametrosApi.Visible = apiSelecionada.HabilitaParametros;

			// The certificate combo is filled only when the API uses certificates, before the
			// combo is made visible.
			if (apiSelecionada.HabilitaCertificado)
			{
				PreencherComboCertificadoDaEmpresa();
			}
			lbCertificado.Text = apiSelecionada.LabelCertificado;
			lbCertificado.Visible = cbCertificadoApi.Visible = apiSelecionada.HabilitaCertificado;

			// Any resolved API shows the webhook checkbox. The version selector then follows the
			// checkbox's current state, just as chkHabilitarWebHook_CheckStateChanged does.
			chkHabilitarWebHook.Visible = true;
			MostrarEsconderVersaoWebHook(chkHabilitarWebHook.Checked);
		}

		private void ChkGerarArquivoCsvEmailClienteRemessa_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is CheckBox chk)) return;
				MostrarEsconderGerarArquivoCsvEmailClienteRemessa(chk.Checked);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void MostrarEsconderGerarArquivoCsvEmailClienteRemessa(bool exibir)
		{
			// One flag drives the directory label, the directory editor and its button together.
			diretorioParaArquivoCsvEmailClienteRemessaStatic.Visible = cmdGerarArquivoCsvEmailClienteRemessa.Visible = diretorioParaArquivoCsvEmailClienteRemessaEdit.Visible = exibir;
		}

		/// <summary>
		/// Follows the same pattern as the other checkbox handlers: non-CheckBox senders are
		/// ignored and the checked state drives MostrarEsconderBotaoModeloFatura.
		/// </summary>
		private void ChkImprimirModeloFaturaComBoleto_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is CheckBox chk)) return;
				MostrarEsconderBotaoModeloFatura(chk.Checked);
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}
	}
}
