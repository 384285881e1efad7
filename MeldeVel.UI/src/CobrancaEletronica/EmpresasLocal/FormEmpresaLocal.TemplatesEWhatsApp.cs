/*
 * Manages the company form's controls for email templates, custom email and phone queries, and
 * WhatsApp messaging. Handlers that open the query dialogs or call the boleto and WhatsApp
 * services first run PreencherClasse, and only then hand _empresaLocal on. Template links are
 * written through _servicoDeTemplateEmail and mirrored in the _templatesEmail list bound to
 * grdtemplateEmail, after which the view is refreshed. CheckedChanged handlers switch the
 * visibility or enabled state of dependent controls, and each click handler catches exceptions and
 * shows them through ShowMessageError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obberel.DI;
using Obberel.UI;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.CobrancaEletronica.Emails;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
	public partial class FormEmpresaLocal : Obberel.UI.Form
	{
		private void EnableChkGernereteBoeForAutorizedNote()
		{
			// The option is enabled when at least one of the three note options is checked.
			chkGenerateBoeForAutorizedNote.Enabled = (chkUseTaxNfe.Checked || chkUseTaxNfse.Checked) || chkUsarNfeTerceiro.Checked;

            // This step can only clear the option, never set it: if it was checked and none of the
            // three is checked now, it ends unchecked, so it can't stay on while disabled.
            if (chkGenerateBoeForAutorizedNote.Checked)
				chkGenerateBoeForAutorizedNote.Checked = (chkUseTaxNfe.Checked || chkUseTaxNfse.Checked || chkUsarNfeTerceiro.Checked);
        }

        private void cmdEmailCustomizeQuery_Click(object sender, EventArgs e)
        {
			try
			{
				// Runs before _empresaLocal is passed to the query dialog.
				PreencherClasse();
				FormEmpresaLocalEmailQuery queryEmail = new FormEmpresaLocalEmailQuery(_empresaLocal, BoFormMode.fmOk);
				if(queryEmail.ShowDialog(this) == DialogResult.OK)
                {

                }
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
            }
        }

		private void chkUsarSoftwareTerceiroNfe_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// This runs before the sender check, so the dependent option is re-evaluated even
				// when the event comes from a control that is not a Obberel checkbox.
				EnableChkGernereteBoeForAutorizedNote();
				var txtChk = sender as Obberel.UI.CheckBox;
				if (txtChk == null) return;

				ExibirEsconderControlesNfeTerceiro(txtChk.Checked);

				// Turning the option off stops here; the tax options are changed only when it is
				// turned on.
				if (!txtChk.Checked) return;

				// Checked is true at this point, so both tax options are set to unchecked.
				chkUseTaxNfe.Checked = !txtChk.Checked;
				chkUseTaxNfse.Checked = !txtChk.Checked;
			}
			catch (Exception ex)
			{
				// On failure, the checkbox that raised the event is reset to unchecked before the
				// error is shown.
				var txtChk = sender as Obberel.UI.CheckBox;
				if (txtChk != null) txtChk.Checked = false;
				ShowMessageError(ex);
			}
		}

		private void btAdicionarTemplate_Click(object sender, EventArgs e)
		{
			try
			{
				var formSelecao = this.Resolve<FormSelecaoTemplateEmail>();
				if (formSelecao.ShowDialog(this) != DialogResult.OK) return;

				var templateSelecionado = formSelecao.TemplateSelecionado;
				var templates = ObterTodosOsTemplateEmail();
				// The link is saved only when the chosen Codigo isn't already in the list.
				// Selecting a template that is already linked just refreshes the grid.
				if (!templates.Any(c => c.Codigo == templateSelecionado.Codigo))
				{
					_servicoDeTemplateEmail.SalvarTemplateEmailVinculoEmpresa(new TemplateEmailVinculoEmpresa()
					{
						TemplateId = templateSelecionado.Codigo,
						EmpresaId = _empresaLocal.Codigo,
						EmpresaNome = _empresaLocal.NomeDaEmpresa
					});
					// The in-memory list is updated alongside the service, so the grid shows the
					// new row without reloading.
					_templatesEmail.Add(templateSelecionado);
					grdtemplateEmail.DataSource = _templatesEmail;
				}
				grdtemplateEmail.Refresh();
				viewtemplateEmail.RefreshData();
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		private void btRemoverTemplate_Click(object sender, EventArgs e)
		{
			try
			{
				var template = ObterTemplateSelecionado();
				// With no focused row, or a focused row that isn't a TemplateEmail, this throws
				// and the catch shows the message.
				if (template == null) throw new Exception("Nenhum Template Selecionado!");

				string mensagem = "Deseja Remover o Template Selecionado?";
				if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

				// The service call comes before the local removal, so if it throws, the row stays
				// in the grid.
				_servicoDeTemplateEmail.RemoverTemplateVinculoEmprasaPor(template.Codigo, _empresaLocal.Codigo);
				_templatesEmail.Remove(template);
				viewtemplateEmail.RefreshData();
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		private TemplateEmail ObterTemplateSelecionado()
		{
			// The as cast yields null when no row is focused or the row isn't a TemplateEmail.
			return viewtemplateEmail.GetFocusedRow() as TemplateEmail;
		}

		private void cmdListaCustomizadaTelefone_Click(object sender, EventArgs e)
		{
			try
			{
				PreencherClasse();
				FormEmpresaLocalTelefoneQuery queryTelefone = new FormEmpresaLocalTelefoneQuery(_empresaLocal, BoFormMode.fmOk);
				if(queryTelefone.ShowDialog(this) == DialogResult.OK)
                {

                }
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
            }
        }

        private void cmdPreviaMensagemWhatsApp_Click(object sender, EventArgs e)
        {
			try
			{
				PreencherClasse();
				Cursor.Current = Cursors.WaitCursor;
				// The preview is built from a test boleto for the company rather than a real one.
				var boleto = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
				var mensagem = _servicoWhatsAppMensagem.ObterMensagem(_empresaLocal, boleto, true);

				// The generated message text is shown directly in an information box.
				MessageBox(mensagem, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
             }
        }

		private void cmdMensagemTeste_Click(object sender, EventArgs e)
		{
			try
			{
				PreencherClasse();

				// PreencherClasse above means the test send uses the values currently on screen.
				_servicoDeBoletoDeCobranca.EnviarBoletoTestePorWhatsApp(_empresaLocal);
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

        private void chkEnviarListaCustomisadaTelefone_CheckedChanged(object sender, EventArgs e)
        {
			var txtChk = sender as Obberel.UI.CheckBox;
			if (txtChk == null) return;

			// The custom phone list button is visible only while this option is checked.
			cmdListaCustomizadaTelefone.Visible = txtChk.Checked;
		}

        private void cmdListaCamposBoletoWhatsApp_Click(object sender, EventArgs e)
        {
			try 
			{
				// PreencherClasse isn't called here, so the test boleto is built from
				// _empresaLocal as it stands.
				var boleto = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
				var objetos = _servicoDeBoletoDeCobranca.ObterCamposDoBoletoEValor(boleto, null, false);
				var listaCampos = this.Resolve<ITodasAsTemplateDeString>().ObterTemplateDoCampos(objetos);
                
				FormListaCamposDisponivelEmailNota objForm = new FormListaCamposDisponivelEmailNota(listaCampos, "Lista de campos disponíveis para envio");
                // Show opens the field list without blocking the form, so it can stay open while
                // the message is edited.
                objForm.Show(this);
            } 
			catch(Exception ex)
            {
				ShowMessageError(ex);
            }
        }

        private void chkEnviarMensagemWhatsApp_CheckedChanged(object sender, EventArgs e)
        {
			Obberel.UI.CheckBox chkEnviarMensagemWhatsApp = sender as Obberel.UI.CheckBox; 
			if (chkEnviarMensagemWhatsApp == null) return;

			// The chained assignments give every WhatsApp control the same visibility as the
			// checkbox.
			cmdMensagemTeste.Visible = xtraPageWhatsAppMensagemCustomizada.PageVisible = chkEnviarMensagemWhatsApp.Checked;
			lbTipoAmbiente.Visible = cboTipoAmbineteApiWhatsApp.Visible  = chkEnviarMensagemWhatsApp.Checked;
			lbTelefoneTeste.Visible = txtTelefoneTesteWhatsApp.Visible  = chkEnviarMensagemWhatsApp.Checked;
			lbTelefoneHost.Visible = txtTelefoneApiWhatsApp.Visible  = chkEnviarMensagemWhatsApp.Checked;
			lbChaveSecreta.Visible = txtChaveSecretaApiWhatsApp.Visible  = chkEnviarMensagemWhatsApp.Checked;
			lbToken.Visible = txtTokenApiWhatsApp.Visible  = chkEnviarMensagemWhatsApp.Checked;
			chkEnviarListaCustomisadaTelefone.Visible = chkEnviarMensagemContatosCliente.Visible = chkEnviarMensagemCelularPrincipal.Visible = chkEnviarMensagemWhatsApp.Checked;

			// The list button appears only when both WhatsApp sending and the custom list option
			// are checked. Otherwise it is hidden even if the list option is checked.
			if (chkEnviarMensagemWhatsApp.Checked && chkEnviarListaCustomisadaTelefone.Checked)
				cmdListaCustomizadaTelefone.Visible = true;
			else
				cmdListaCustomizadaTelefone.Visible = false;
        }

		protected override void Dispose(bool disposing)
		{
			// The designer's components are disposed only on an explicit dispose, never from the
			// finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
