/*
 * Shows a dialog that lists open return files found by a fixed filter in the upper grid. Focusing
 * a return loads its occurrences into the lower grid. Pressing Selecionar fetches the remittance
 * lines for the focused return, publishes them with the return's code through RemessaLinhas and
 * RetornoId, and closes with OK. The constructor resolves the services before PrepararTela,
 * because loading the grids calls them at once.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using MeldeVel.UI.AdministracoesDeCredito.Configuracoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    public partial class FormRemessaAdminCreditoConciliacaoEmAberto : Obberel.UI.Form
    {
        /// <summary>
        /// Both services stay null until CarregarDadosAuxiliares resolves them, so no grid loading
        /// may run before that call.
        /// </summary>
        private IServicoAdminCreditoRetorno _servicoAdminCreditoRetorno;
        private IServicoAdminCreditoRemessa _servicoAdminCreditoRemessa;
        private readonly ConvenioAdminCredito _convenio;
        /// <summary>
        /// Set only by a successful cmdOK_Click, so callers should read it only when DialogResult
        /// is OK; otherwise it remains null.
        /// </summary>
        public List<AdminCreditoRemessaLinha> RemessaLinhas { get; private set; }
        /// <summary>
        /// Set together with RemessaLinhas on confirmation; it stays 0 if the dialog is cancelled
        /// or closed.
        /// </summary>
        public int RetornoId { get; private set; }
        public FormRemessaAdminCreditoConciliacaoEmAberto(ConvenioAdminCredito convenio)
        {
            _convenio = convenio;
            InitializeComponent();
            // Must come before PrepararTela, since PreencherLinhas and the focus handler use the
            // resolved services.
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoAdminCreditoRetorno = this.Resolve<IServicoAdminCreditoRetorno>();
            _servicoAdminCreditoRemessa = this.Resolve<IServicoAdminCreditoRemessa>();
        }

        private void PrepararTela()
        {
            PreencherControles();
            // Formatting runs before PreencherLinhas so the FocusedRowChanged handler is already
            // attached when the return list is bound.
            FormatarGrid();
            PreencherLinhas();
        }

        private void PreencherControles()
        {
            // The convenio passed to the constructor must not be null, or this line throws during
            // construction.
            txtConvenio.Text = _convenio.Descricao;
        }

        private void FormatarGrid()
        {
            FormatarGridRetorno();

            FormatarGridLinhaRetorno();
        }

        private void FormatarGridRetorno()
        {
            viewRetorno.DefinirColunasCom<AdminCreditoRetorno>()
                .IncluirCampo(c => c.Codigo,        "Código", false)
                .IncluirCampo(c => c.Descricao,     "Descrição", false)
                .IncluirCampo(c => c.DataArquivo,   "Data Arquivo", false).ComoData()
                ;
            viewRetorno.CreateMenuExport();
        }


        private void FormatarGridLinhaRetorno()
        {
            // The Codigo footer counts rows and the ValorCompromisso footer sums values with two
            // decimals; NossoNumero is the only column set to allow editing.
            viewLinhaEmAberto.DefinirColunasCom<AdminCreditoRetornoOcorrencia>()
                .IncluirCampo(o => o.Codigo,            "Código",           false).ExibirRodape().QuantidadeNoRodape()
                .IncluirCampo(o => o.DataOcorrencia,    "Data Ocorrência",  false).ComoData()
                .IncluirCampo(o => o.DataCompromisso,   "Data Compromisso", false).ComoData()
                .IncluirCampo(o => o.ValorCompromisso,  "Valor Compromisso", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Processado,        "Processado",       false).ComoBooleano()
                .IncluirCampo(o => o.NossoNumero,       "Nosso Número",     false).PermitirEdicao()
                .IncluirCampo(o => o.DataVencimento,    "Data Vencimento",  false).ComoData()
                .IncluirCampo(o => o.DataEmissao,       "Data Emissão",     false).ComoData()
                .IncluirCampo(o => o.InscricaoSacado,   "Inscrição Sacado", false)
                .IncluirCampo(o => o.ParcelaId,         "Parcela",          false)
                ;
            // Any error while loading occurrences is shown to the user instead of escaping the
            // grid's event.
            viewRetorno.FocusedRowChanged += (s, e) =>
            {
                try
                {
                    PreencheGridRetornoLinha();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };
            viewLinhaEmAberto.CreateMenuExport();
            viewLinhaEmAberto.ImprimirNumeroDeLinhas();
        }

        private void PreencheGridRetornoLinha()
        {
            // The grid is cleared first, so an invalid focus or a non-return row leaves it empty
            // rather than showing the previously focused return's occurrences.
            viewLinhaEmAberto.GridControl.DataSource = new List<AdminCreditoRetornoOcorrencia>();
            if (!viewRetorno.IsValidRowHandle(viewRetorno.FocusedRowHandle)) return;
            if (!(viewRetorno.GetFocusedRow() is AdminCreditoRetorno adminCreditoRetorno)) return;

            viewLinhaEmAberto.GridControl.DataSource = _servicoAdminCreditoRetorno.ObterOcorrencias(adminCreditoRetorno.Codigo);
            viewLinhaEmAberto.BestFitColumns();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Throwing here routes to the catch, which shows the message and leaves the form
                // open with both properties unchanged.
                if (!(viewRetorno.GetFocusedRow() is AdminCreditoRetorno adminCreditoRetorno)) throw new Exception("Nenhum Retorno foi selecionado!");
                // If this lookup throws, RetornoId and DialogResult are not updated either,
                // because the exception skips the following lines.
                RemessaLinhas = _servicoAdminCreditoRemessa.ObterAdminCreditoRemessaLinhaDe(adminCreditoRetorno);
                RetornoId = adminCreditoRetorno.Codigo;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // Runs on success and on error, so the wait cursor never stays after the handler
                // ends.
                Cursor = Cursors.Default;
            }
        }

        private void PreencherLinhas()
        {
            // The filter is fixed to receiving movements and open status; it does not use the
            // convenio shown in the header.
            var filtro = new FiltroAdminCreditoRetorno
            {
                TipoMovimento       = EnumTipoDeMovimentoGenerico.Recebimento,
                VinculadoRemessa    = TipoVinculoRemCreditoEnum.TodaEntrada,
                StatusEnum          = AdminCreditoRetornoStatusEnum.EmAberto
            };
            // Clearing the data source first makes the grid drop the old list before the new
            // result is bound.
            grdRetorno.DataSource = null;
            grdRetorno.DataSource = _servicoAdminCreditoRetorno.ObterPor(filtro);
            viewRetorno.BestFitColumns();
        }

        private void convenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is opened with Show, so it is non-modal; errors go to the application
                // status bar instead of a dialog.
                if (_convenio == null) return;

                var form = new FormAdminCreditoConvenio(_convenio);
                form.Show();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }
    }
}
