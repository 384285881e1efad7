using System;
using System.Drawing;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.FormasDePagamento;
using Obberel.UI;
using Button = Obberel.UI.Button;
using ComboBox = Obberel.UI.ComboBox;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    /// <summary>
    /// Picks the default payment method of the slip parameters among the company's incoming
    /// payment methods; OK writes it on the parameters it was given.
    /// </summary>
    public class FormMeioDePagamentoPadrao : Form
    {
        private readonly EmpresaLocal _empresaLocal;
        private readonly ParametroCobrancaBoleto _parametroBoleto;
        private readonly ComboBox cboFormaDePagamento;
        private readonly Button cmdOk;
        private readonly Button cmdCancelar;

        public FormMeioDePagamentoPadrao(EmpresaLocal empresaLocal, ParametroCobrancaBoleto parametroBoleto)
        {
            _empresaLocal = empresaLocal;
            _parametroBoleto = parametroBoleto;

            var lblFormaDePagamento = new StaticText { Text = "Forma de Pagamento", Location = new Point(12, 15), Size = new Size(110, 14) };
            cboFormaDePagamento = new ComboBox { Name = "cboFormaDePagamento", Location = new Point(128, 12), Size = new Size(240, 20) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(12, 44), Size = new Size(75, 23) };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(93, 44), Size = new Size(75, 23) };
            cmdOk.Click += cmdOk_Click;
            cmdCancelar.Click += (sender, e) => { DialogResult = DialogResult.Cancel; Close(); };
            lblFormaDePagamento.LinkedTo = cboFormaDePagamento;
            Controls.AddRange(new Control[] { lblFormaDePagamento, cboFormaDePagamento, cmdOk, cmdCancelar });
            ClientSize = new Size(384, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Meio de Pagamento Padrão";

            var formasDePagamento = this.Resolve<ITodasAsFormasDePagamento>()
                .ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, _empresaLocal.BancoDeDados);
            cboFormaDePagamento.ValidValues.Add(string.Empty, string.Empty);
            formasDePagamento.ForEach(f => cboFormaDePagamento.ValidValues.Add(f.Codigo, f.Descricao));
            cboFormaDePagamento.Select(_parametroBoleto.FormaDePagamento ?? string.Empty);
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                _parametroBoleto.EmpresaId = _empresaLocal.Codigo;
                _parametroBoleto.FormaDePagamento = cboFormaDePagamento.Selected?.Value?.ToString() ?? string.Empty;
                _parametroBoleto.Computador = Environment.MachineName;
                _parametroBoleto.Data = DateTime.Now;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
