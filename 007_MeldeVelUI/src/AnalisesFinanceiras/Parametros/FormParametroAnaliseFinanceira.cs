using System;
using System.Windows.Forms;
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros;
using Obberel.UI;

namespace MeldeVel.UI.AnalisesFinanceiras.Parametros
{
    /// <summary>
    /// The financial-analysis parameters opened by the menu: the stored ParametroAnaliseFinanceira in a property grid;
    /// OK saves it through the service, Cancelar closes without saving.
    /// </summary>
    public class FormParametroAnaliseFinanceira : Obberel.UI.Form
    {
        private readonly IServicoParametroAnaliseFinanceira _servicoParametroAnaliseFinanceira;
        private readonly ParametroAnaliseFinanceira _parametroAnaliseFinanceira;

        public FormParametroAnaliseFinanceira(IServicoParametroAnaliseFinanceira servicoParametroAnaliseFinanceira)
        {
            _servicoParametroAnaliseFinanceira = servicoParametroAnaliseFinanceira;
            _parametroAnaliseFinanceira = servicoParametroAnaliseFinanceira.Obter() ?? new ParametroAnaliseFinanceira();
            Text = "Parâmetros das Análises Financeiras";
            Size = new System.Drawing.Size(600, 500);
            var propriedades = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = _parametroAnaliseFinanceira };
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => Close();
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(propriedades);
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                _servicoParametroAnaliseFinanceira.Salvar(_parametroAnaliseFinanceira);
                ShowSucessfullMessage();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
