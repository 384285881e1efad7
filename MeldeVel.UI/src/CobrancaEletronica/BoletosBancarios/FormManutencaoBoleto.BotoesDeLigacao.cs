/*
 * Handles the boleto form's link buttons. One opens the selected bank contract in its own form in
 * update mode. The other asks the application to open the business partner whose code is in the
 * card code field. Errors in either handler go to the status bar as long error messages instead of
 * propagating. Dispose releases designer components.
 */
using MeldeVel.Dominio;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using NLog;
using NLog.Layouts;
using Obberel.UI;
using System;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios;

public partial class FormManutencaoBoleto : Obberel.UI.Form
{

    private void contractLinkedButton_Click(object sender, EventArgs e)
    {
        try
        {

            // With no contract selected the click does nothing and gives no message.
            if (_contratoSelecionado == null) return;

            FormContratoBancario form = new(_contratoSelecionado, Obberel.UI.BoFormMode.fm_UPDATE_MODE, 0);
            form.Show();


        }
        catch (Exception error)
        {
            Obberel.UI.ApplicationSAP.GetInstance().StatusBar(error.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
        }
    }

    private void parceiroLinkeButton_Click(object sender, EventArgs e)
    {
        try
        {
            // A null EditValue becomes a null string here, which the next check treats like an
            // empty code and returns.
            var cardCode = this.txtCardCode.EditValue?.ToString(); ;
            if (string.IsNullOrEmpty(cardCode)) return;

            Obberel.UI.LinkedButtonEventArgs linkedButtonEventArgs = new()
            {
                LinkedObjectType = Obberel.UI.BoLinkedObject.lf_BusinessPartner, // Parceiro de negócio
                Values = new()
                {
                    cardCode
                }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception error)
        {
            Obberel.UI.ApplicationSAP.GetInstance().StatusBar(error.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
        }
    }

    private void staticText14_Click(object sender, EventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit dispose, not during finalization, but the
        // base dispose runs in both cases.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
