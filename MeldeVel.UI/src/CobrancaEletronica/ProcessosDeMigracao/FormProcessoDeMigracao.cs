/*
 * Lists the migration processes in a grid and lets the user edit one or run one through a form
 * picked by its origin. The constructor resolves the permission service, runs the access check,
 * sets up the columns and then loads the rows. Execute and Edit both read the checked rows through
 * ObterProcessoSelecionado, which accepts exactly one. The orange arrow on the Código column edits
 * the focused row instead. After any edit the grid is reloaded, and handler exceptions are shown
 * as error messages.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Form = Obberel.UI.Form;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao
{
    public partial class FormProcessoDeMigracao : Form
    {
        /// <summary>
        /// Resolved once in the constructor and reused by the execute and edit paths for their own
        /// permission checks.
        /// </summary>
        private readonly IPermissao _permissao;

        public FormProcessoDeMigracao()
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.AssistenteMigracao, TipoDePermissaoEnum.Acessar);
            PrepararTela();
            PrencherTela();
        }

        private void PrepararTela()
        {
            // Rows are chosen by checkbox, so several can be ticked at once, but only a single
            // ticked row is accepted later.
            viewProcesso
                .DefinirColunasCom<ProcessoDeMigracao>()
                .MultiSelecaoComCheckBox()
                .IncluirCampo(p => p.Codigo, "Código").ComSetaLaranja(AoClicarNaSetaLaranja)
                .IncluirCampo(p => p.Processo, "Processo")
                .IncluirCampo(p => p.Descricao, "Descrição")
                .IncluirCampo(p => p.ContaContabil, "Conta Contábil")
                .IncluirCampo(p => p.ContaContabilDescricao, "Descrição da Conta");
        }

        /// <summary>
        /// Replaces the grid's DataSource with a fresh list from the service on each call. It runs
        /// at startup and after every edit.
        /// </summary>
        private void PrencherTela()
        {
            var service = this.Resolve<ITodosOsProcessoDeMigracao>();
            var processossDeMigracao = service.ObterTodos();

            grdProcesso.DataSource = processossDeMigracao;
            viewProcesso.BestFitColumns();
        }

        private void AoClicarNaSetaLaranja(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The arrow works on the focused row, not the checked rows. If there is no valid
                // focused row, for example on an empty grid, it returns silently.
                if (!viewProcesso.IsValidRowHandle(viewProcesso.FocusedRowHandle))
                    return;

                var processoMigracao = viewProcesso.GetRow(viewProcesso.FocusedRowHandle) as ProcessoDeMigracao;
                if (processoMigracao is null)
                    return;
                EditarProcesso(processoMigracao);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void cmdExecutar_Click(object sender, EventArgs e)
        {
            try
            {
                // Execution asks for its own permission, separate from the access and update
                // permissions.
                _permissao.TemPermisssao(Seguranca.AssistenteMigracaoExec, TipoDePermissaoEnum.Acessar);

                var processo = ObterProcessoSelecionado();

                var msg = $"Deseja executar o processo [{processo.Processo}] selecionado?";
                var DialogResultado = MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResultado != DialogResult.Yes)
                    return;

                // This is null when the origin has no matching form. In that case nothing runs and
                // no success message appears.
                var form = ObterInstanciaDoProcesso(processo);
                // Cancel from the process form also skips the success message. Any other dialog
                // result counts as success.
                if (form == null || form.ShowDialog(this) == DialogResult.Cancel)
                    return;

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Only the BoletosSap and BoletosB1Bank origins map to a form. The process is passed as
        /// the named parameter "processoDeMigracao".
        /// </summary>
        private Form ObterInstanciaDoProcesso(ProcessoDeMigracao processoSelecionado)
        {
            switch (processoSelecionado.OrigemEnum)
            {
                case OrigemProcessoMigracaoEnum.BoletosSap:
                    return this.Resolve<BoletosSap.FormMigracaoBoletoSap>(new KeyValuePair<string, object>("processoDeMigracao", processoSelecionado));
                case OrigemProcessoMigracaoEnum.BoletosB1Bank:
                    return this.Resolve<BoletosB1Bank.FormMigracaoBoletoB1Bank>(new KeyValuePair<string, object>("processoDeMigracao", processoSelecionado));
                default:
                    return null;
            }
        }

        private ProcessoDeMigracao ObterProcessoSelecionado()
        {
            // Counts the checked rows. With zero or two rows it throws, and the caller's catch
            // shows the message; with exactly one row it returns that row.
            var linhas = viewProcesso.GetRowsSelected<ProcessoDeMigracao>();
            if (!linhas.Any())
                throw new Exception("Nenhum processo selecionado para execução!");
            
            if (linhas.Count > 1)
            {
                throw new Exception("Existem mais de processo Selecionado! Selecine apenas um processo!");
            }

            return linhas.FirstOrDefault();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close lets a caller that opened this form as a
                // dialog see Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void cmdEditar_Click(object sender, EventArgs e)
        {
            try
            {
                var processoDeMigracao = ObterProcessoSelecionado();
                EditarProcesso(processoDeMigracao);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void EditarProcesso(ProcessoDeMigracao processoDeMigracao)
        {
            _permissao.TemPermisssao(Seguranca.AssistenteMigracaoUpdate, TipoDePermissaoEnum.Acessar);
            var form = this.Resolve<FormProcessoDeMigracaoEdicao>(new KeyValuePair<string, object>(nameof(processoDeMigracao), processoDeMigracao), new KeyValuePair<string, object>("formMode", BoFormMode.Editing));
            form.ShowDialog(this);

            // Runs whatever the edit dialog returned, so the grid is refreshed even after a
            // cancelled edit.
            PrencherTela();
        }
    }
}
