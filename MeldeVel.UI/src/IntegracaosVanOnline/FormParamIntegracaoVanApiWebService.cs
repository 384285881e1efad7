/*
 * Dialog that shows the first VAN API origin's version, description and URL in read-only fields
 * and asks the user for an operation date range. The constructor fills the controls from element 0
 * of the caller's list and wires the OK handler. On OK, ValidarDados checks the two dates, writes
 * them into element 0 and then copies them to every element. The list is changed in place, so the
 * caller reads the chosen dates from its own list after the dialog returns OK.
 */
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.IntegracaosVanOnline
{
    public partial class FormParamIntegracaoVanApiWebService : Form
    {
        /// <summary>
        /// Held by reference, not copied, and must contain at least one element because index 0 is
        /// read on construction and on validation.
        /// </summary>
        private readonly List<OrigemDeIntegracaoVanApi> _origensDeIntegracaoVanApi;
        private Button cmdOk;
        private Button cmdCancelar;
        private IContainer components = null;
        private System.Windows.Forms.GroupBox gbParam;
        private StaticText dataLancamentoStatic;
        private EditDateTime dataOperacaoInicialEdit;
        private StaticText dataLancamentoFinalStatic;
        private EditDateTime dataOperacaoFinalEdit;
        private StaticText staticText1;
        private EditText urlWebServiceEdit;
        private StaticText fornecedorStatic;
        private StaticText staticText2;
        private EditText webServiceApi;
        private EditText vanOnlineEd;

        public FormParamIntegracaoVanApiWebService(List<OrigemDeIntegracaoVanApi> origensDeIntegracaoVanApi)
        {
            _origensDeIntegracaoVanApi = origensDeIntegracaoVanApi;
            // InitializeComponent has to run before FormataControles, which writes into the
            // controls it creates.
            InitializeComponent();
            FormataControles();
            cmdOk.Click += ButtonOK_Click;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set to OK only after validating; the designer also binds cmdOk
                // to DialogResult.OK, so a failed check resets it to None to keep the form open.
                ValidarDados();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                DialogResult = DialogResult.None;
                ShowMessageError(ex, false);
            }
        }
            

        /// <summary>
        /// Must run after element 0 receives the validated dates; it spreads those dates to all
        /// elements, element 0 included.
        /// </summary>
        private void AtualizarListaDeOrigemDeDados()
        {
            var data = _origensDeIntegracaoVanApi[0].Copy2();
            _origensDeIntegracaoVanApi.ForEach(o =>
            {
                o.DataDeOperacaoInicial = data.DataDeOperacaoInicial;
                o.DataDeOperacaoFinal = data.DataDeOperacaoFinal;
            });
        }

        /// <summary>
        /// Each failed check throws an Exception carrying a user-facing message, which
        /// ButtonOK_Click catches and shows; only when every check passes are the origins updated.
        /// </summary>
        private void ValidarDados()
        {
            var dataDeOperacaoInicial = dataOperacaoInicialEdit.EditValue;
            var dataDeOperacaoFinal = dataOperacaoFinalEdit.EditValue;

            if (dataDeOperacaoInicial == null)
            {
                throw new Exception("Período inicial invalido!");
            }

            if(dataDeOperacaoFinal == null)
            {
                throw new Exception("Período final invalido!");
            }

            // Strictly greater, so today passes, while a start or end date of tomorrow fails here.
            if ((DateTime)dataDeOperacaoInicial > DateTime.Today ||
                (DateTime)dataDeOperacaoFinal > DateTime.Today)
            {
                throw new Exception("Período tem que ser menor ou igual a data atual!");
            }

            // A range ending on the day before it starts is rejected; equal start and end dates
            // pass.
            if ((DateTime)dataDeOperacaoInicial > (DateTime)dataDeOperacaoFinal)
            {
                throw new Exception("A data inicial não pode ser maior que a data final!");
            }

            _origensDeIntegracaoVanApi[0].DataDeOperacaoInicial = (DateTime)dataDeOperacaoInicial;
            _origensDeIntegracaoVanApi[0].DataDeOperacaoFinal = (DateTime)dataDeOperacaoFinal;
            
            AtualizarListaDeOrigemDeDados();
        }

        private void FormataControles()
        {
            // VersaoApi also fills webServiceApi below.
            vanOnlineEd.Text = _origensDeIntegracaoVanApi[0].VersaoApi + " - " + _origensDeIntegracaoVanApi[0]?.DescricaoApi;
            urlWebServiceEdit.Text = _origensDeIntegracaoVanApi[0].UrlProcessoApi;
            webServiceApi.Text = _origensDeIntegracaoVanApi[0].VersaoApi;

            dataOperacaoInicialEdit.DateTime = _origensDeIntegracaoVanApi[0].DataDeOperacaoInicial;
            dataOperacaoFinalEdit.DateTime = _origensDeIntegracaoVanApi[0].DataDeOperacaoFinal;

            // Places the cursor on the start date, the first field the user is expected to edit.
            dataOperacaoInicialEdit.Focus();
        }

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            try
            {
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
