namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacaoEditar : Obberel.UI.Form
    {
        private Obberel.UI.EditTextButton txtCodigoParceiroNegocio;
        private System.ComponentModel.IContainer components;

        private void parceiroDeNegocioLinked_Click(object sender, System.EventArgs e)
        {
            try
            {
                var code = txtCodigoParceiroNegocio?.EditValue;
                if (code == null)
                    return;
                var _parceiroDeNegocioLink = new Obberel.UI.LinkedButtonEventArgs
                {
                    LinkedObjectType = Obberel.UI.BoLinkedObject.lf_BusinessPartner,
                    Values = new System.Collections.Generic.List<object> { code }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, _parceiroDeNegocioLink);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
