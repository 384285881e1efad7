/*
 * Shows progress reported by a BackgroundWorker and closes itself when the worker completes. The
 * constructor subscribes to the worker's events, so the form must exist before the worker reports.
 * Each report's Tuple sets the bar maximum (Item1) and the status text (Item2). Cancelar asks for
 * confirmation, requests cancellation and re-reports the current position so the text switches to
 * the cancelling message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obberel.UI;
using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;
using ProgressBar = Obberel.UI.ProgressBar;

namespace MeldeVel.UI.Comum.BarrasDeProgesso
{
    public class FormBarraDeProgresso : Form
    {
        private readonly BackgroundWorker _worker;
        private Button cancelarButton;
        private IContainer components = null;
        private ProgressBar progressBar1;
        private StaticText progressStaticText;
        private StaticText totalStatic;

        public FormBarraDeProgresso(BackgroundWorker worker, int quanityOfSteps)
        {
            InitializeComponent();
            // quanityOfSteps is only the starting maximum, and each report replaces it with its
            // own total.
            progressBar1.Properties.Maximum = quanityOfSteps;
            _worker = worker;
            _worker.ProgressChanged += ProgressChanged;
            _worker.RunWorkerCompleted += WorkerCompleted;
        }

        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                var isCancellationPending = sender is BackgroundWorker worker && worker.CancellationPending;
                // Passing the current maximum as the default means a report without a Tuple state
                // keeps the maximum unchanged.
                var userState = e.UserState.GetUserStatOrDefault(progressBar1.Properties.Maximum);
                progressStaticText.Text = isCancellationPending ? "Aguarde... cancelando..." : userState.Item2;
                // The count uses the maximum that was in place before the next line applies this
                // report's total. For example, StepProgress(3, 10, ...) on a bar with maximum 5
                // shows 3/5.
                totalStatic.Text = $@"{e.ProgressPercentage}/{progressBar1.Properties.Maximum}";
                progressBar1.Properties.Maximum = userState.Item1;
                progressBar1.Position = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void CancelarButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox("Deseja cancelar o progresso ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                _worker.CancelAsync();
                // Re-reporting the unchanged position with an empty message raises ProgressChanged
                // while CancellationPending is true, so the label shows the cancelling text at
                // once.
                _worker.StepProgress(progressBar1.Position, progressBar1.Properties.Maximum, string.Empty);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cancelarButton = new Button();
            progressBar1 = new ProgressBar();
            progressStaticText = new StaticText();
            totalStatic = new StaticText();
            ((ISupportInitialize)progressBar1.Properties).BeginInit();
            SuspendLayout();
            cancelarButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelarButton.Location = new System.Drawing.Point(391, 146);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new System.Drawing.Size(141, 25);
            cancelarButton.TabIndex = 3;
            cancelarButton.Text = "Cancelar";
            cancelarButton.Click += CancelarButtonClick;
            progressBar1.Location = new System.Drawing.Point(12, 93);
            progressBar1.Name = "progressBar1";
            progressBar1.Properties.ShowTitle = true;
            progressBar1.Properties.Step = 1;
            progressBar1.Size = new System.Drawing.Size(520, 32);
            progressBar1.TabIndex = 4;
            progressStaticText.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            progressStaticText.LinkedTo = null;
            progressStaticText.Location = new System.Drawing.Point(12, 9);
            progressStaticText.Name = "progressStaticText";
            progressStaticText.Size = new System.Drawing.Size(520, 81);
            progressStaticText.TabIndex = 5;
            progressStaticText.Text = "Iniciando procedimento... aguarde....";
            totalStatic.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            totalStatic.LinkedTo = null;
            totalStatic.Location = new System.Drawing.Point(12, 128);
            totalStatic.Name = "totalStatic";
            totalStatic.Size = new System.Drawing.Size(188, 27);
            totalStatic.TabIndex = 6;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(544, 183);
            Controls.Add(totalStatic);
            Controls.Add(progressStaticText);
            Controls.Add(progressBar1);
            Controls.Add(cancelarButton);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormBarraDeProgresso";
            Text = "Progresso ....";
            ((ISupportInitialize)progressBar1.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
