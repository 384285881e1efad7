/*
 * Shows a small dialog in which the user picks a protest/negativation type and, for some types, a
 * number of days. The constructor fills the combo from the enumerator service and hides the days
 * field; each later selection change shows or hides it again. Ok validates the input, copies it
 * into the two public properties and closes with OK, while Cancel closes with Cancel, so callers
 * should read the properties only after an OK result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca;

public partial class FormRemessaInclusaoDeProtestoNegativacao : Obberel.UI.Form
{
    public FormRemessaInclusaoDeProtestoNegativacao()
    {
        InitializeComponent();
        Preparatela();
        // Hooked up after Preparatela, so the initial visibility comes from the explicit call
        // there rather than from this handler.
        cboTipoProtestoNegativacao.SelectedValueChanged += CbTipoProtestoNegativacaoOnSelectedValueChanged;
    }

    private void Preparatela()
    {
        var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>().
              ObterTodos<TipoProtestoNegativacaoEnum>();

        cboTipoProtestoNegativacao.ValidValues.Clear();
        // Each combo item is keyed by the enum ID converted to int and shows only its description,
        // as the designer sets DescriptionOnly.
        todosOsEnumeradores.ForEach(c => cboTipoProtestoNegativacao.ValidValues.Add(c.ID.To<int>(), c.Description));
        
        cboTipoProtestoNegativacao.Select(0); //Nao Protestar
        // The days label and editor start hidden, because NaoProtestar is in the list that needs
        // no days.
        MostrarEsconderDiasParaProtestoNegativacao(TipoProtestoNegativacaoEnum.NaoProtestar);
    }

    public int DiasProtestoNegativacao { get; set; }

    public TipoProtestoNegativacaoEnum TipoProtestoNegativacaoEnum { get; private set; }

    private void buttonOk_Click(object sender, System.EventArgs e)
    {
        try
        {
            var protestoNegativacaoPermitido = new List<TipoProtestoNegativacaoEnum>
            {
                TipoProtestoNegativacaoEnum.NaoProtestar,
                TipoProtestoNegativacaoEnum.AguardarNoPrazoLegalAteUmMaximoDe2Dias,
                TipoProtestoNegativacaoEnum.ProtestarAutomaticoAposDecursoDoPrazoDeTolerancia
            };

            // Throws only when the days field is empty and the selected type is outside the three
            // types that need no days; the message reaches the user through the catch below.
            if (editTextProtestoNegativacao.EditValue is null && 
                protestoNegativacaoPermitido.Contains((TipoProtestoNegativacaoEnum)cboTipoProtestoNegativacao.Selected.Value) is false)
                throw new System.Exception("O número de dias para protesto / negativação informado é inválido.");
            
            DiasProtestoNegativacao = editTextProtestoNegativacao.EditValue.To<int>();
            // A missing selected value falls back to enum value 0.
            TipoProtestoNegativacaoEnum = (TipoProtestoNegativacaoEnum)(cboTipoProtestoNegativacao.Selected.Value?.To<int>() ?? 0);
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (System.Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void CbTipoProtestoNegativacaoOnSelectedValueChanged(object sender, System.EventArgs e)
    {
        try
        {
            if (sender is not Obberel.UI.ComboBox cb) 
                return;

            // With no selected item, value 0 is passed on.
            var tipoProtestoNegativacao = (TipoProtestoNegativacaoEnum)(cb.Selected?.Value ?? 0);
            MostrarEsconderDiasParaProtestoNegativacao(tipoProtestoNegativacao);
        }
        catch (System.Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void MostrarEsconderDiasParaProtestoNegativacao(TipoProtestoNegativacaoEnum tipoProtesto)
	{
		var tiposProtesto = new List<TipoProtestoNegativacaoEnum>
		{
			TipoProtestoNegativacaoEnum.NaoProtestar,
			TipoProtestoNegativacaoEnum.AguardarNoPrazoLegalAteUmMaximoDe2Dias,
			TipoProtestoNegativacaoEnum.ProtestarAutomaticoAposDecursoDoPrazoDeTolerancia
		};

		// The days label and editor are visible only for types outside this list, which matches
		// the list checked on Ok.
		lbProtestoNegativacao.Visible = editTextProtestoNegativacao.Visible = !tiposProtesto.Contains(tipoProtesto);
	}

    private void buttonCancelar_Click(object sender, System.EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (System.Exception ex)
        {
            ShowMessageError(ex);
        }
    }
}
