/*
 * Shows the instalments behind one grouped slip in a read-only grid. The constructor resolves the
 * instalment repository and the document-type list, builds the columns, and then loads the rows
 * once for the slip's code. Pressing the orange arrow on the Documento cell opens that
 * instalment's source document through the application's linked-button mechanism. Cancel closes
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.Comum.Enumeradores;
using Obberel.UI;
using Obberel.DI;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormBeletoAgrupadoParcela : Obberel.UI.Form
    {
        /// <summary>
        /// Only this slip's Codigo is read, as the key for loading its instalments.
        /// </summary>
        private readonly BoletoDeCobranca _boletoDeCobranca;
        private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
        private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;

        /// <summary>
        /// Lists the instalments of one grouped slip. The data is loaded once in the constructor
        /// and is not refreshed while the window is open.
        /// </summary>
        public FormBeletoAgrupadoParcela(BoletoDeCobranca boletoDeCobranca)
        {
            InitializeComponent();
            _boletoDeCobranca = boletoDeCobranca;
            _todosOsBoletoDeCobrancaParcela = this.Resolve<ITodosOsBoletoDeCobrancaParcela>();
            // The type list must be loaded before FormatarGridParcelas, because the Tipo de
            // Documento combo column binds to it when the columns are defined.
            _tipoDeDocumentoDeBoleto = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            FormatarGridParcelas();
            PreencherGridParcelas();
        }

        private void FormatarGridParcelas()
        {
            // Parcela value, discount, interest and fine are summed in the footer, while the
            // document value is not, since several instalments can share one document.
            installView.DefinirColunasCom<BoletoDeCobrancaParcela>()
                .ExibirRodape()
                .IncluirCampo(p => p.TipoDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(p => p.DocumentoId, "Documento").ComSetaLaranja(ViewDocDocumentoIdLinkedClick).QuantidadeNoRodape()
                .IncluirCampo(p => p.SerialNota, "Nota")
                .IncluirCampo(p => p.Parcela, "Parcela")
                .IncluirCampo(p => p.ValorDoDocumento, "Valor do Documento").ComoDecimal(2)
                .IncluirCampo(p => p.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorDoDesconto, "Desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorDeJuros, "Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorDeMulta, "Multa").ComoDecimal(2).SomarNoRodape("{0:N2}");
            installView.CreateMenuExport();
            installView.SetColors();
        }

        private void PreencherGridParcelas()
        {
            // The repository takes a list of slip codes, so this single code is wrapped in a list.
            // An empty result leaves the grid empty.
            var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(new List<int> { _boletoDeCobranca.Codigo });

            installGrid.DataSource = parcelas;
            installView.BestFitColumns();
        }

        private void ViewDocDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {

                // Clicks with no valid focused row, for example on an empty grid, are ignored.
                if (!installView.IsValidRowHandle(installView.FocusedRowHandle))
                    return;

                // The as cast yields null for a row of any other type, and such a click is then
                // ignored.
                var parcela = installView.GetRow(installView.FocusedRowHandle) as BoletoDeCobrancaParcela;

                if (parcela == null) return;

                var documentoId = parcela.DocumentoId;
                var tipoDocumento = parcela.TipoDocumento;

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento),
                    Values = new List<object> { documentoId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Close is called explicitly because this window may be shown non-modally, where
                // setting DialogResult alone does not close it.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
