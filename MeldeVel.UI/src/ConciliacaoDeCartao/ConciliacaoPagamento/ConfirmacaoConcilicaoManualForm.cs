/*
 * Confirmation dialog for a manual reconciliation that shows a message and title supplied by the
 * caller. Each of its three buttons sets a DialogResult and a TipoDeConciliacaoManualEnum choice
 * before closing, and the caller reads both once the form has closed.
 */
#region

using System;
using Obberel.UI;

#endregion

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;

public partial class ConfirmacaoConcilicaoManualForm : Form
{
    #region Constructors

    /// <summary>
    /// titulo defaults to the same caption the designer sets, so leaving it out keeps the
    /// designer's title.
    /// </summary>
    public ConfirmacaoConcilicaoManualForm(string mensagem, string titulo = "Confirmação Concilição Manual")
    {
        // Must run first, because txtMensagem is only created inside InitializeComponent.
        InitializeComponent();

        Text               = titulo;
        txtMensagem.Text = mensagem;
    }

    #endregion

    #region Methods

    #region Events handlers

    private void cmdConciliar_Click(object sender, EventArgs e)
    {
        try
        {
            // Conciliar and Gerar LCMs both give OK and differ only in the enum value, so callers
            // must check TipoDeConciliacaoManualEnum to tell them apart.
            DialogResult               = System.Windows.Forms.DialogResult.OK;
            TipoDeConciliacaoManualEnum = Dominio.ConciliacaoDeCartao.Enums.TipoDeConciliacaoManualEnum.Conciliar;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdGerarLcm_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult               = System.Windows.Forms.DialogResult.OK;
            TipoDeConciliacaoManualEnum = Dominio.ConciliacaoDeCartao.Enums.TipoDeConciliacaoManualEnum.GerarLcm;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            // Cancel is paired with the Cancelar value, so callers can test either DialogResult or
            // the enum.
            DialogResult               = System.Windows.Forms.DialogResult.Cancel;
            TipoDeConciliacaoManualEnum = Dominio.ConciliacaoDeCartao.Enums.TipoDeConciliacaoManualEnum.Cancelar;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    #endregion

    #endregion
}
