/*
 * Shows a dialog that offers to bring the database up to date by running two injected migration
 * runners, one after the other. The constructor stores the runners, builds the controls and hides
 * the progress widgets. Executar runs both upgrades and closes with OK, Não Executar closes with
 * Cancel, and a hidden button rolls both runners back while leaving the form open. Each click
 * handler catches its own exceptions and shows them through the base form, so a failure never
 * closes the dialog. RunnProgresss turns a progress report into the counter text and the bar
 * position.
 */
using FluentMigrator.Runner;
using FluentMigrator.Runner.Announcers;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using Obberel.Framework;
using Obberel.UI;

using System;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.Inicializacao.Migracoes
{
    public class WizardMigrationForm : Obberel.UI.Form
    {
        /// <summary>
        /// Both runner fields are set only in the constructor and are called by the up and down
        /// handlers, this one always first.
        /// </summary>
        private readonly IMeldeVelMigrationRunner _ecfMigrationRunner;
        private readonly IMeldeVelCobrancaMigrationRunner _meldeVelCobrancaMigrationRunner;

        private Obberel.UI.Button executeButton;
        private Obberel.UI.Button cancelButton;
        private EditMemo progressMemo;
        private StaticText executionInfo;
        private StaticText questionMark;
        private Obberel.UI.ProgressBar migrationProgressBar;
        private StaticText quantityInfoStatic;
        private Obberel.UI.Button migrateAllDownButton;
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so Dispose skips it while it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WizardMigrationForm(
            IMeldeVelMigrationRunner ecfMigrationRunner,
            IMeldeVelCobrancaMigrationRunner meldeVelCobrancaMigrationRunner)
        {
            _ecfMigrationRunner = ecfMigrationRunner;
            _meldeVelCobrancaMigrationRunner = meldeVelCobrancaMigrationRunner;

            // This must run before SetVisibledProcgress, because the controls it hides are created
            // here and are null until then.
            InitializeComponent();
            // The progress memo, bar and counter start hidden, before any migration has run.
            SetVisibledProcgress(false);
        }

        /// <summary>
        /// Shows or hides the memo, bar and counter together. The two instruction texts and the
        /// buttons are not affected.
        /// </summary>
        private void SetVisibledProcgress(Boolean visibled)
        {
            this.progressMemo.Visible = visibled;
            this.migrationProgressBar.Visible = visibled;
            this.quantityInfoStatic.Visible = visibled;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex, false);
            }
        }

        private void executeButton_Click(object sender, EventArgs e)
        {
            try
            {
                var tw = new TextWriterAnnouncer((s) => this.progressMemo.Text += s);

                // The two runners are called in sequence. If the first throws, the second never
                // runs and the form stays open with the error shown.
                this._ecfMigrationRunner.MigrateUpAll();
                this._meldeVelCobrancaMigrationRunner.MigrateUpAll();

                base.ShowSucessfullMessage("Banco de Dados Atualizado");
                // DialogResult is set before Close so the caller can tell a completed update apart
                // from a cancel.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex, false);
            }
        }

        private void RunnProgresss(RunnerProgress info)
        {
            // With Current 3 and Total 10, the counter reads "3 / 10".
            this.quantityInfoStatic.Text = "{0} / {1}".Fmt(info.Current, info.Total);

            // With a zero total no percentage is computed and the bar keeps its last position, but
            // the counter still reads "0 / 0".
            if (info.Total != 0)
            {
                // Integer division truncates toward zero, so 2 of 3 done gives 66, not 67. Current
                // * 100 is computed before dividing, which keeps small ratios from becoming 0.
                var percent = (info.Current * 100) / info.Total;
                // Continuing that example, (3 * 100) / 10 gives 30, which is converted to Int32
                // for the bar.
                this.migrationProgressBar.Position = percent.To<Int32>();
            }

            // The progress controls stay hidden until the first progress report arrives.
            SetVisibledProcgress(true);
            // The handler runs on the UI thread, so DoEvents lets the counter and bar repaint
            // while the migration is still running.
            Application.DoEvents();
        }

        /// <summary>
        /// Despite its name, this handler is wired to migrateAllDownButton, which is created with
        /// Visible set to false, so it runs only if that button is made visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler rolls back both runners in the same order as the upgrade. The form
                // stays open afterwards and DialogResult is left unchanged.
                this._ecfMigrationRunner.MigrateDownAll();
                this._meldeVelCobrancaMigrationRunner.MigrateDownAll();
                base.ShowSucessfullMessage("Todas as migrações foram executadas para baixo");
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose always runs, whether or not components was disposed.
            base.Dispose(disposing);
        }
        /// <summary>
        /// ControlBox is set to false, which removes the title-bar close button, so the dialog is
        /// normally closed through the two bottom buttons. TopMost keeps it above other windows
        /// while migrations run.
        /// </summary>
        private void InitializeComponent()
        {
            executeButton = new Obberel.UI.Button();
            cancelButton = new Obberel.UI.Button();
            progressMemo = new Obberel.UI.EditMemo();
            executionInfo = new Obberel.UI.StaticText();
            questionMark = new Obberel.UI.StaticText();
            migrationProgressBar = new Obberel.UI.ProgressBar();
            quantityInfoStatic = new Obberel.UI.StaticText();
            migrateAllDownButton = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(progressMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(migrationProgressBar.Properties)).BeginInit();
            SuspendLayout();
            // 
            // executeButton
            // 
            executeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            executeButton.Location = new System.Drawing.Point(12, 271);
            executeButton.Name = "executeButton";
            executeButton.Size = new System.Drawing.Size(105, 23);
            executeButton.TabIndex = 0;
            executeButton.Text = "Executar";
            executeButton.Click += executeButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.Location = new System.Drawing.Point(123, 271);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(119, 23);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Não Executar";
            cancelButton.Click += cancelButton_Click;
            // 
            // progressMemo
            // 
            progressMemo.DataSourceInformation = null;
            progressMemo.Location = new System.Drawing.Point(17, 110);
            progressMemo.Name = "progressMemo";
            progressMemo.Size = new System.Drawing.Size(533, 83);
            progressMemo.TabIndex = 2;
            progressMemo.UseOptimizedRendering = true;
            // 
            // executionInfo
            // 
            executionInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            executionInfo.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            executionInfo.LinkedTo = null;
            executionInfo.Location = new System.Drawing.Point(15, 62);
            executionInfo.Name = "executionInfo";
            executionInfo.Size = new System.Drawing.Size(395, 28);
            executionInfo.TabIndex = 3;
            executionInfo.Text = "Clique em EXECUTAR abaixo para poder executar a migração ou\r\nClicque em NÃO EXECUTAR abaixo para fechar o addon.\r\n";
            // 
            // questionMark
            // 
            questionMark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            questionMark.ForeColor = System.Drawing.Color.Black;
            questionMark.LinkedTo = null;
            questionMark.Location = new System.Drawing.Point(14, 9);
            questionMark.Name = "questionMark";
            questionMark.Size = new System.Drawing.Size(594, 38);
            questionMark.TabIndex = 4;
            questionMark.Text = "O banco de dados da empresa atual está desatualizado e \r\nprecisamos executar alguns passos para o mesmo está seja atualizado. \r\n";
            // 
            // migrationProgressBar
            // 
            migrationProgressBar.Location = new System.Drawing.Point(17, 224);
            migrationProgressBar.Name = "migrationProgressBar";
            migrationProgressBar.ShowProgressInTaskBar = true;
            migrationProgressBar.Size = new System.Drawing.Size(533, 29);
            migrationProgressBar.TabIndex = 5;
            // 
            // quantityInfoStatic
            // 
            quantityInfoStatic.LinkedTo = null;
            quantityInfoStatic.Location = new System.Drawing.Point(15, 208);
            quantityInfoStatic.Name = "quantityInfoStatic";
            quantityInfoStatic.Size = new System.Drawing.Size(55, 13);
            quantityInfoStatic.TabIndex = 6;
            quantityInfoStatic.Text = "######";
            quantityInfoStatic.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // migrateAllDownButton
            // 
            migrateAllDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            migrateAllDownButton.Location = new System.Drawing.Point(427, 271);
            migrateAllDownButton.Name = "migrateAllDownButton";
            migrateAllDownButton.Size = new System.Drawing.Size(121, 23);
            migrateAllDownButton.TabIndex = 7;
            migrateAllDownButton.Text = "Migrate All Down";
            migrateAllDownButton.Visible = false;
            migrateAllDownButton.Click += button1_Click;
            // 
            // WizardMigrationForm
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 306);
            ControlBox = false;
            Controls.Add(migrateAllDownButton);
            Controls.Add(quantityInfoStatic);
            Controls.Add(migrationProgressBar);
            Controls.Add(questionMark);
            Controls.Add(executionInfo);
            Controls.Add(progressMemo);
            Controls.Add(cancelButton);
            Controls.Add(executeButton);
            Name = "WizardMigrationForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Asssitente de Criação e Atualização de Banco de Dados";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(progressMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(migrationProgressBar.Properties)).EndInit();
            ResumeLayout(false);
        }
    }
}
