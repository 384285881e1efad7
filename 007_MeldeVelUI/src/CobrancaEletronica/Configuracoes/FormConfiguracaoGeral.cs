using System;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    /// <summary>
    /// The collection's general settings opened by the menu: the stored ConfiguracaoGeral in a property grid;
    /// OK saves it through the service, Cancelar closes without saving.
    /// </summary>
    public class FormConfiguracaoGeral : Obberel.UI.Form
    {
        private readonly IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        private readonly ConfiguracaoGeral _configuracaoGeral;

        public FormConfiguracaoGeral(IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais)
        {
            _servicoDeConfiguracoesGerais = servicoDeConfiguracoesGerais;
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter() ?? new ConfiguracaoGeral();
            Text = "Parâmetros Gerais da Cobrança";
            Size = new System.Drawing.Size(600, 500);
            var propriedades = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = _configuracaoGeral };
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
                _servicoDeConfiguracoesGerais.Salvar(_configuracaoGeral);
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
