using System;
using System.Drawing;
using System.Windows.Forms;
using Obberel.UI;
using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.CobrancaEletronica
{
    /// <summary>
    /// A dialog that shows a message and takes the reason (motivo) for an action: confirming
    /// closes it with the result the caller waits for, cancelling with Cancel.
    /// </summary>
    public class FormDeMotivo : Form
    {
        private readonly DialogResult _resultadoAoConfirmar;
        private readonly StaticText lblMensagem;
        private readonly EditMemo txtMotivo;
        private readonly Button cmdOk;
        private readonly Button cmdCancelar;

        public FormDeMotivo(string titulo, string mensagem, DialogResult resultadoAoConfirmar)
        {
            _resultadoAoConfirmar = resultadoAoConfirmar;
            lblMensagem = new StaticText { Text = mensagem, Location = new Point(12, 9), Size = new Size(410, 34) };
            txtMotivo = new EditMemo { Name = "txtMotivo", Location = new Point(12, 46), Size = new Size(410, 110) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(12, 166), Size = new Size(75, 23) };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(93, 166), Size = new Size(75, 23) };
            cmdOk.Click += cmdOk_Click;
            cmdCancelar.Click += cmdCancelar_Click;
            Controls.AddRange(new Control[] { lblMensagem, txtMotivo, cmdOk, cmdCancelar });
            ClientSize = new Size(434, 199);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = titulo;
        }

        /// <summary>The reason the user typed.</summary>
        public string Motivo { get; private set; } = string.Empty;

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                Motivo = txtMotivo.Text ?? string.Empty;
                DialogResult = _resultadoAoConfirmar;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    /// <summary>The reason for cancelling slips or renegotiations; OK when confirmed.</summary>
    public class FormMotivoCancelamento : FormDeMotivo
    {
        public FormMotivoCancelamento() : base("Motivo Cancelamento", "Informe o motivo do cancelamento.", DialogResult.OK) { }

        public string MotivoCancelamento => Motivo;
    }

    /// <summary>The reason for approving renegotiations; Yes when confirmed.</summary>
    public class FormMotivoAprovacao : FormDeMotivo
    {
        public FormMotivoAprovacao(string mensagem) : base("Motivo Aprovação", mensagem, DialogResult.Yes) { }
    }

    /// <summary>The reason for rejecting renegotiations; OK when confirmed.</summary>
    public class FormMotivoReprovacao : FormDeMotivo
    {
        public FormMotivoReprovacao(string titulo) : base(titulo, "Informe o motivo da reprovação.", DialogResult.OK) { }
    }

    /// <summary>The reason for changing the slips' situation; Yes when confirmed.</summary>
    public class FormMotivoSituacaoDoTitulo : FormDeMotivo
    {
        public FormMotivoSituacaoDoTitulo(string pergunta) : base("Motivo Situação do Título", pergunta, DialogResult.Yes) { }
    }
}
