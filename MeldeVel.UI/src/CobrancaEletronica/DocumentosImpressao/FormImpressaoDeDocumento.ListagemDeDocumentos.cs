/*
 * Turns the form's filter controls and the saved collection parameter into a print-document
 * filter, queries the print-document service with it and binds the result to the documents grid.
 * `PreencherDocumentos` needs `_empresaLocalSelecionada` to be set and reads `_numerosNotas`, the
 * combos and the date boxes. `LimparFiltros` resets all of these and restores the logged company.
 * The button handlers wrap these steps and show any exception as an error message.
 * `ObterDocumentoOuLancamentoContabilSelecionados` turns the rows selected in a grid into
 * documents or installments through the same service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MeldeVel.UI.CobrancaEletronica.Configuracoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        /// <summary>
        /// Builds the filter and reloads the grid, throwing when no company is chosen or when no
        /// document type can be found.
        /// </summary>
        private void PreencherDocumentos()
        {
            if (_empresaLocalSelecionada == null)
            {
                throw new Exception("Selecione a empresa");
            }

            var parametroCobranca = ObterParametroCobranca();

            // Codes of the rows picked in the object-type grid; an empty list falls back to the
            // parameter's objects below.
            var tipos = ObterTiposSelecionados()
                .Select(t => t.Codigo).ToList();

            if (!tipos.Any())
            {
                // With no type picked, adds the first parameter object whose code is also in the
                // document object list, so a saved parameter can stand in for a manual choice.
                if (parametroCobranca != null && parametroCobranca.Objetos.Any())
                {
                    tipos.Add(parametroCobranca.Objetos
                        .Where(obj => 
                            ObterListaDeObjetosDeDocumento().Select(obj2 => obj2.Codigo).ToList()
                                .Contains(obj.ObjetoCodigo))
                        .Select(obj => obj.ObjetoCodigo)
                        .FirstOrDefault());
                }
            }

            // Checked again because the fallback runs only when a parameter exists and has
            // objects.
            if (!tipos.Any())
            {
                throw new Exception("Nenhum tipo de documento foi selecionado!");
            }
 
            var doc = new FiltroDocumentoImpressao();

            doc.EmpresaLocal = _empresaLocalSelecionada;

            doc.Tipos = tipos;

            doc.ParceiroCodigo = txtCardCode.Text;

            // An empty model combo gives 0m, so the enum value 0 is used; a selected value of 2
            // gives model 2.
            doc.ModeloEnum = (ParametroModeloEnum)(cboModel.Selected?.Value ?? 0m).To<int>();

            doc.FormaDePagamento = $"{cboPayCode.Selected?.Value}";

            // A typed project wins; otherwise the parameter's project is used, or an empty string
            // when there is no parameter.
            doc.Projeto = string.IsNullOrWhiteSpace(projectEdit.Text) ? (parametroCobranca?.Projeto ?? "") : projectEdit.Text.Trim();

            doc.ExibirParcelas = showInstallmentChecked.Checked;

            // A blank parameter is used when none exists, so the filter never carries a null
            // parameter object.
            doc.Parametros = parametroCobranca ?? new ParametroCobranca();
            doc.NaoExibirParcelaNaoGeradaBoleto = (parametroCobranca ?? new ParametroCobranca()).NaoExibirParcelaNaoGeradaBoleto;

            doc.NumeroDaRota = txtNumeroDaRota.Text?.Trim();
            doc.CodEstadoEnderecoCobranca = $"{cboUf.Selected?.Value ?? string.Empty}";
            doc.CodMunicipioEnderecoCobranca = $"{cboMunicipio.Selected?.Value ?? string.Empty}";
            doc.GrupoDoParceiro = $"{cboGrupoPn.Selected?.Value ?? string.Empty}";

            var filtro = doc;

            // When the parameter asks for slip-paid notes only, the filter is limited to the
            // `Boleto` payment means.
            if (parametroCobranca?.ListarSomenteNotasFormaDePagamentoBoleto ?? false)
            {
                filtro.TiposDaFormaDePagamento = new List<MeiosDaFormaDePagamento> { MeiosDaFormaDePagamento.Boleto};
            }

            // Start dates are widened to the first hour of the day so documents from anywhere in
            // that day match.
            if (!string.IsNullOrEmpty(txtTaxDateStart.Text))
            {
                var date = Convert.ToDateTime(txtTaxDateStart.Text);
                filtro.DataDocumentoInicial = date.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtTaxDateEnd.Text))
            {
                var date = Convert.ToDateTime(txtTaxDateEnd.Text);
                filtro.DataDocumentoFinal = date.LastHour();
            }

            if (!string.IsNullOrEmpty(txtDocDateStart.Text))
            {
                var date = Convert.ToDateTime(txtDocDateStart.Text);
                filtro.DataLancamentoInicial = date.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtDocDateEnd.Text))
            {
                var date = Convert.ToDateTime(txtDocDateEnd.Text);
                // This end date uses LastHour, like the document end date above.
                filtro.DataLancamentoFinal = date.LastHour();
            }

            // A nonzero serial typed by the user replaces the stored note list; for example,
            // typing 1234 searches only 1234, while 0 uses every number in `_numerosNotas`.
            var numeroSerial = txtSerial.EditValue.To<int>();

            if (numeroSerial != 0)
                filtro.NumerosSerial.Add(numeroSerial);
            else if (_numerosNotas.Any())
                filtro.NumerosSerial.AddRange(_numerosNotas.Select(x => x.NumeroDoDocumento));

            // The entry id filter is set only when its text box is not empty.
            if (!string.IsNullOrEmpty(txtDocEntry.Text))
                filtro.DocumentoIds = new List<int> { txtDocEntry.EditValue.To<int>() };

            // Maps the status combo's 0, 1 or 2, as loaded by `FormatarComboStatus`, to the
            // slip-created filter; no selection counts as 0.
            filtro.BoletoCriado = (SimNaoEnum)((cboBoeStatus?.Selected?.Value) ?? 0m).To<int>();

            var codigoFilial = (cboBplId?.Selected?.Value ?? 0m).To<int>();

            // A chosen branch filters to that one branch; otherwise, when the user is limited to
            // their own branches, all of the user's branch codes are used; else the filter's own
            // branch value is left unchanged.
            if (codigoFilial > 0)
            {
                filtro.CodigosFilial = new List<int> { codigoFilial };
            }
            else if (_exibirSomenteTituloFilialUsuario)
            {
                filtro.CodigosFilial = _filiaisUsuario.Select(filial => filial.FilialCodigo).ToList();
            }

            var list = _servicoDeDocumentoImpressao.ObterPor(_empresaLocalSelecionada, filtro);

            // Clearing the source first makes the grid drop the old binding before the new list is
            // attached.
            docGrid.DataSource = null;
            docGrid.DataSource = list;

            docView.BestFitColumns();

            // Resets the selection counter to zero documents and zero amount, since the new rows
            // start unselected.
            AtualizarLabelDocumentosSelecionados(0.To<int>(), 0m);

            if (list.Count == 0)
            {
                SetTextOnStatusBar("Não encontrado registros!");
            }
        }
        /// <summary>
        /// Keeps the selection across a reload by re-selecting the same row handles, which are
        /// positions in the view, so the new rows in those positions end up selected.
        /// </summary>
        private void PreencherDocumentosEManterSelecionados()
        {
            var selectedRows = docView.GetSelectedRows();

            PreencherDocumentos();

            Array.ForEach(selectedRows, linha => docView.SelectRow(linha));
        }

        /// <summary>
        /// Collects the rows selected in the object-type view, skipping any that are not
        /// `ObjetoDeDocumento`, such as group rows.
        /// </summary>
        private List<ObjetoDeDocumento> ObterTiposSelecionados()
        {
            var selectedRows = ViewObjType.GetSelectedRows();

            var tipos = new List<ObjetoDeDocumento>();

            foreach (var row in selectedRows)
            {
                var tipoDocumento = ViewObjType.GetRow(row) as ObjetoDeDocumento;

                if (tipoDocumento == null)
                    continue;

                tipos.Add(tipoDocumento);
            }

            return tipos;
        }

        /// <summary>
        /// Loads the three slip-status options keyed by enum values 0 to 2 and selects 0, which
        /// `PreencherDocumentos` reads as the slip-created filter.
        /// </summary>
        private void FormatarComboStatus()
        {
            try
            {
                cboBoeStatus.ValidValues.Clear();
                cboBoeStatus.ValidValues.Add(((SimNaoEnum)0).To<int>(), "Não Definido");
                cboBoeStatus.ValidValues.Add(((SimNaoEnum)1).To<int>(), "Gerados");
                cboBoeStatus.ValidValues.Add(((SimNaoEnum)2).To<int>(), "Não Gerados");
                cboBoeStatus.Select(((SimNaoEnum)0).To<int>(), BoSearchKey.psk_ByValue);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Same options as the status combo, for the combo named with the `Lc` suffix.
        /// </summary>
        private void FormatarComboStatusLc()
        {
            try
            {
                cboBoeStatusLc.ValidValues.Clear();
                cboBoeStatusLc.ValidValues.Add(((SimNaoEnum)0).To<int>(), "Não Definido");
                cboBoeStatusLc.ValidValues.Add(((SimNaoEnum)1).To<int>(), "Gerados");
                cboBoeStatusLc.ValidValues.Add(((SimNaoEnum)2).To<int>(), "Não Gerados");
                cboBoeStatusLc.Select(((SimNaoEnum)0).To<int>(), BoSearchKey.psk_ByValue);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
        
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdParam_Click(object sender, EventArgs e)
        {
            try
            {
                var item = ObterParametroCobranca();
                // An existing parameter with a nonzero company id opens for viewing; a missing or
                // unsaved one opens in add mode.
                var mode = item != null && item.EmpresaId != 0 ? BoFormMode.fm_OK_MODE : BoFormMode.fm_ADD_MODE;
                var form = new FormParametroCobranca(item, mode, true);
                // Parameters are reloaded only when the dialog closes with OK.
                if (form.ShowDialog(this) == DialogResult.OK)
                    PreencherParametros();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdClearList_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied before parameters are reloaded, so rows from the old
                // parameters are not kept.
                LimparLista();
                PreencherParametros();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Empties the documents grid and zeroes its counter label; `LimparListaLc` does the same
        /// for `lanGrid`.
        /// </summary>
        private void LimparLista()
        {
            docGrid.DataSource = null;
            AtualizarLabelDocumentosSelecionados(0.To<int>(), 0m);
        }

        private void LimparListaLc()
        {
            lanGrid.DataSource = null;
            AtualizarLabelDocumentosSelecionadosLc(0.To<int>(), 0m);
        }

        private void cmdClearFilter_Click(object sender, EventArgs e)
        {
            try
            {
                LimparFiltros();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Returns every filter to its starting value, clears the stored note numbers and the grid,
        /// then restores the logged company and reloads the payment methods and parameters that
        /// depend on it.
        /// </summary>
        private void LimparFiltros()
        {
            txtPayMethodName.Text = "Não definido";
            txtCardCode.Text = string.Empty;
            txtCardName.Text = string.Empty;
            // Company fields are cleared only when a general configuration exists and does not
            // limit listing to the logged database.
            if (_configuracaoGeral != null && !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
            {
                txtCompanyName.Text = string.Empty;
                txtCodCompany.Text = string.Empty;
            }
            txtTaxDateStart.Text = string.Empty;
            txtTaxDateEnd.Text = string.Empty;
            txtDocDateStart.Text = string.Empty;
            txtDocDateEnd.Text = string.Empty;
            txtDocEntry.Text = string.Empty;
            _numerosNotas.Clear();
            txtSerial.Text = string.Empty;
            cboModel.Select(((ParametroModeloEnum)0).To<int>(), BoSearchKey.psk_ByValue);
            cboPayCode.Select(string.Empty, BoSearchKey.psk_ByValue);
            cboBplId.Select(string.Empty, BoSearchKey.psk_ByValue);
            cboUf.Select(string.Empty, BoSearchKey.psk_ByValue);
            cboMunicipio.Select(string.Empty, BoSearchKey.psk_ByValue);
            cboGrupoPn.Select(string.Empty, BoSearchKey.psk_ByValue);
            showInstallmentChecked.Checked = false;
            cboBoeStatus.Select(0, BoSearchKey.psk_ByValue);
            LimparLista();
            // Picks the local company whose database matches the logged one; if none matches it
            // becomes null and the next `PreencherDocumentos` throws.
            _empresaLocalSelecionada = _empresasLocals
                .FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
            PreencherFormasDePagamento();
            PreencherParametros();
            ViewObjType.ClearSelection();
        }

        private void cmdListParam_Click(object sender, EventArgs e)
        {
            try
            {
                LimparLista();
                PreencherParametros();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Reads the selected rows of the given view as `DocumentoImpressao` and lets the service
        /// expand them into documents or installments for the selected company.
        /// </summary>
        private List<DocumentoOuParcela> ObterDocumentoOuLancamentoContabilSelecionados(GridView view, bool exibirParcela = true)
        {
            var analiticas = new List<DocumentoImpressao>();

            for (var i = 0; i < view.SelectedRowsCount; i++)
            {
                var analítica = view.GetRow(view.GetSelectedRows()[i]) as DocumentoImpressao;
                if (analítica == null) continue;
                analiticas.Add(analítica);
            }

            // Repeated rows are dropped by the type's equality before the service call.
            var listaAnalisticasDistintas = analiticas.Distinct().ToList();

            return _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(_empresaLocalSelecionada, listaAnalisticasDistintas, exibirParcela);
        }

        private void VerificaSeAhDocumentosSelecionados(List<DocumentoOuParcela> documentoOuParcelas)
        {
            // Guards later steps that need at least one selected document or installment.
            if (documentoOuParcelas.IsEmpty())
                throw new Exception("Não há documentos selecionados.");
        }
    }
}
