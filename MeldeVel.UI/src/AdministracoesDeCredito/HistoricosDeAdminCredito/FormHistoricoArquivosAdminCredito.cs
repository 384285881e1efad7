/*
 * Shows the history of one credit-administration file entry in a form whose fields are all
 * disabled, so nothing on it is edited. The constructor keeps the entry, builds the controls,
 * resolves the services, defines the grid columns and then fills the header fields and the grid.
 * That order matters because filling needs the history repository resolved beforehand and the
 * columns already defined. Two linked buttons open either the source document or the agreement
 * record for the same entry.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using Ninject;
using Obberel.Framework;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.HistoricosDeAdminCredito
{
    public partial class FormHistoricoArquivosAdminCredito : Obberel.UI.Form
    {
        private ArquivosAdministracaoDeCredito _arquivosAdminCredito;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private ITodosOsArquivosAdminCreditoHistorico _todosOsAdminCreditoHistorico;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;

        /// <summary>
        /// The entry is stored before anything else because both PreencherControles and the click
        /// handlers read it. CarregarDadosAuxiliares must run before PreencherControles, or the
        /// history repository would still be null when it is queried.
        /// </summary>
        public FormHistoricoArquivosAdminCredito(ArquivosAdministracaoDeCredito arquivosAdminCredito)
        {
            _arquivosAdminCredito = arquivosAdminCredito;
            InitializeComponent();
            CarregarDadosAuxiliares();
            FormatarGridBoletoHistorico();
            PreencherControles();
        }

        private void CarregarDadosAuxiliares()
        {
            this._servicoDeConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            this._servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            this._todosOsAdminCreditoHistorico = this.Resolve<ITodosOsArquivosAdminCreditoHistorico>();
        }

        private void FormatarGridBoletoHistorico()
        {
            // The view has AutoPopulateColumns off, so only these six columns are shown.
            // DataHistorico is formatted with date and time, while DataRemessa shows the date
            // only.
            viewHistoricoAdmin.DefinirColunasCom<ArquivosAdministracaoDeCreditoHistorico>()
                .IncluirCampo(h => h.DataHistorico, "Data").ComoDataHora()
                .IncluirCampo(h => h.Status, "Status")
                .IncluirCampo(h => h.RemessaId, "Remessa")
                .IncluirCampo(h => h.DataRemessa, "Data da Remessa").ComoData()
                .IncluirCampo(h => h.Mensagem, "Mensagem")
                .IncluirCampo(h => h.Usuario, "Usuário");
        }

        private void PreencherControles()
        {
            // The history is looked up by the entry's BoletoId, not by an id of the entry itself.
            var historico = _todosOsAdminCreditoHistorico.ObterTodosPor(_arquivosAdminCredito.BoletoId);
            txtParceiroCodigo.Text = _arquivosAdminCredito.ParceiroCodigo;
            txtParceiroNome.Text = _arquivosAdminCredito.ParceiroNome;
            txtDocumento.EditValue = _arquivosAdminCredito.DocumentoId;
            txtConvenio.EditValue = _arquivosAdminCredito.ConvenioId;
            // The grid is cleared before the new list is assigned as its source.
            grdHistoricoAdmin.DataSource = null;
            grdHistoricoAdmin.DataSource = historico;
            // ColumnAutoWidth is off in the view, so these fitted widths are kept and wide content
            // scrolls horizontally instead of being squeezed.
            viewHistoricoAdmin.BestFitColumns();
        }

        private void AddCountSummary(GridView pGridView, string pFieldName)
        {
            var gridSummary = pGridView.Columns[pFieldName].SummaryItem;
            gridSummary.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridSummary.DisplayFormat = "Linhas {0:N0}";
        }

        /// <summary>
        /// Any exception raised while closing is shown as an error message instead of escaping the
        /// handler.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void DocumentoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each guard throws, and the catch below turns the exception text into the message
                // the user sees. An entry whose document type is NaoInformado cannot be traced to
                // a source document.
                if (_arquivosAdminCredito.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NaoInformado)
                    throw new Exception("Tipo de documento sem origem!");

                if (txtDocumento.EditValue == null || _arquivosAdminCredito == null)
                    throw new Exception("Não há documento para exibição");


                var empresa = _servicoDeEmpresaLocal.ObterPor(_arquivosAdminCredito.EmpresaId);
                // The document opens only when the entry's company uses the same database as the
                // logged-in company. An unknown company is refused in the same way.
                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                // TipoDocumentoId is converted to int and cast to BoLinkedObject, so the stored
                // value must match a member of that enum. DocumentoId is then passed as the only
                // value.
                var tipoDocumento = _arquivosAdminCredito.TipoDocumentoId.To<int>();
                Cursor.Current = Cursors.WaitCursor;

                var eventArgs = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)tipoDocumento,
                    Values = new List<Object>() { _arquivosAdminCredito.DocumentoId }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(sender, eventArgs);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                // The cursor is reset here, so a guard that throws after the wait cursor was set
                // does not leave it stuck.
                Cursor.Current = Cursors.Default;
            }
        }

        private void ConvenioLinkedButton_Click(object sender, EventArgs e)
        {
            var convenio = this._servicoDeConvenioAdminCredito.ObterPor(this._arquivosAdminCredito.ConvenioId);
            try
            {
                // When no agreement is found, the click does nothing and shows no message.
                // Failures while opening the form are reported on the status bar, not in a message
                // box.
                if (convenio is null) return;

                var formConvenio = new Configuracoes.FormAdminCreditoConvenio(convenio);
                formConvenio.Show();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }
    }
}
