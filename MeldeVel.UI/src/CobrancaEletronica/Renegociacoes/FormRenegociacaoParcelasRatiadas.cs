/*
 * Dialog that lists a renegotiation proposal's ParcelasRateio in a read-out grid. The constructor
 * stores the proposal, then defines the grid columns and binds the list, in that order. Clicking
 * the orange arrow on the Documento column asks the application to open that document through its
 * linked-button mechanism. OK simply closes the dialog with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacaoParcelasRatiadas : Obberel.UI.Form
    {
        private RenegociacaoProposta _renegociacaoProposta;

        public FormRenegociacaoParcelasRatiadas(RenegociacaoProposta renegociacaoProposta)
        {
            _renegociacaoProposta = renegociacaoProposta;
            InitializeComponent();
            // Runs after InitializeComponent because it uses viewParcelas and gridParcelas, which
            // only exist once the designer code has created them.
            IniciarFormulario();
        }

        private void IniciarFormulario()
        {
            // Columns are defined before PreencherGird binds and best-fits them; with
            // AutoPopulateColumns turned off in the designer, the grid shows only the columns
            // defined here.
            FormataGrid();
            PreencherGird();            
        }

        private void PreencherGird()
        {
            gridParcelas.DataSource = _renegociacaoProposta.ParcelasRateio;
            viewParcelas.BestFitColumns();
        }

        private void FormataGrid()
        {
            var servicoRenegociacoes = this.Resolve<IServicoRenegociacao>();

            // Document types are fetched from the renegotiation service each time the form opens
            // and feed the Tipo Documento combo through their Key and Value.
            var tiposDocumentoDb = servicoRenegociacoes.ObterTiposDocumento();

            // The Documento column gets the orange-arrow button wired to
            // ViewParcelasIdLinkedClick, and each of the six amount columns gets ComoDecimal(2).
            viewParcelas
                .DefinirColunasCom<RenegociacaoParcelaRateio>()
                .IncluirCampo(c => c.DocumentoId, "Documento", false)
                .ComSetaLaranja(ViewParcelasIdLinkedClick)
                .IncluirCampo(c => c.TipoDocumento, "Tipo Documento", false)
                .ComoCombo(tiposDocumentoDb, t => t.Key, t => t.Value)
                .IncluirCampo(c => c.ParcelaId, "Parcela", false)
                .IncluirCampo(c => c.ValorParcela, "Valor Parcela", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorJurosParcela, "Juros", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorTaxaParcela, "Taxa", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorMultaParcela, "Multa", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorDescontoParcela, "Desconto", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorImpostoRetido, "Valor imposto Retido", false)
                .ComoDecimal(2);
        }

        private void ViewParcelasIdLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // With no valid focused row, the click does nothing.
                if (!viewParcelas.IsValidRowHandle(viewParcelas.FocusedRowHandle))
                    return;

                var resultado = viewParcelas.GetRow(viewParcelas.FocusedRowHandle) as MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.RenegociacaoParcelaRateio;
                if (resultado == null) return;

                var documentoId = resultado.DocumentoId;

                var tipoDocumento = resultado.TipoDocumento;

                // The sign of TipoDocumento is dropped before the cast, so -5 and 5 both become
                // (BoLinkedObject)5; DocumentoId is the only value passed along.
                var linkedData = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento),
                    Values = new List<object>
                    {
                       documentoId
                    }
                };

                // Any exception from opening the linked object is shown through ShowMessageError
                // instead of escaping the event handler.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedData);

            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Closes with OK without reading anything back from the grid.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
