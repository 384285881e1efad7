/*
 * Lets the user edit and test the SQL query stored on a bank contract's layout. On construction
 * the editor is loaded from the contract, the parameter grid is rebuilt from the query text, and
 * the list of allowed fields is filled from a test boleto for the contract's company. Any later
 * text change switches the form into update mode and rebuilds the parameter grid. Validation
 * checks each grid parameter against that list, runs the query and shows its rows, then keeps the
 * trimmed text in QueryLayout. In update mode OK validates again and writes QueryLayout back to
 * the contract before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioLayoutQuery : Obberel.UI.Form
    {
        private readonly ContratoBancario _contratoBancario;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Set only at the end of a successful validation, so what Save copies into the contract is
        /// always validated text.
        /// </summary>
        private string QueryLayout { get; set; }

        public FormContratoBancarioLayoutQuery(ContratoBancario contratoBancario, BoFormMode pMode)
        {
            InitializeComponent();
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            _contratoBancario = contratoBancario;
            _todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            FormMode = pMode;
            FormataControls();
            cmdOK.Click += CmdOK_Click;
            cmdCancel.Click += CmdCancel_Click;
            cmdValidar.Click += CmdValidar_Click;

            // Attached after FormataControls has loaded the stored query, so the initial load does
            // not switch the form into update mode.
            editMemoQuery.TextChanged += EditMemoQuery_EditValueChanged;
            SetLbParamDisp();
        }

        /// <summary>
        /// UpdateViewParam may assign Text itself, which raises this handler again.
        /// </summary>
        private void EditMemoQuery_EditValueChanged(object sender, EventArgs e)
        {
            ValidateUpdateLayout();
            UpdateViewParam();
        }

        private void SetLbParamDisp()
        {
            // Uses the company already loaded on the contract, otherwise fetches it by EmpresaId.
            var empresaLocal =
                _contratoBancario.EmpresaLocal ?? _servicoDeEmpresaLocal.ObterPor(_contratoBancario.EmpresaId);
            var paramsMapper = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(
                _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(empresaLocal), false);

            lbParamDisp.Items.Clear();
            foreach (var pair in paramsMapper)
            {
                // Each item displays the field's value and carries its key as the attached "Key"
                // property, which validation and double-click insertion both read.
                var index = lbParamDisp.Items.Add(pair.Value);
                lbParamDisp.Items[index].SetAttachedProperty("Key", pair.Key);
            }
        }

        private void CmdValidar_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarQuery();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ValidarQuery()
        {
            var query = editMemoQuery.Text;

            if (string.IsNullOrWhiteSpace(query))
                throw new Exception("Informe o sql para a Query");
            //Validade os parametros que estão la devem estar na lista de campos possiveis
            var dataTable = viewParam.GridControl.DataSource as System.Data.DataTable;
            var items = lbParamDisp.Items;
            if (dataTable != null)
                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    // The parameter name is taken from the first column and trimmed. It must equal
                    // some item's key exactly (case-sensitive), so a row "valor" fails against a
                    // key "Valor".
                    var nomeParam = row[0].ToString().Trim();
                    var valida = false;
                    foreach (var item in items)
                    {
                        var key = item.GetAttachedProperty("Key").ToString();
                        if (key.Equals(nomeParam))
                            valida = true;
                    }

                    if (!valida)
                        throw new Exception("Parametro [" + nomeParam +
                            "] não está na lista de parametros disponiveis!\nImpossivel validar a query!");
                }

            //Validade a query
            var result = _todasAsTemplateDeString.ObterValidacaoDaQuery(query, dataTable);
            // Columns are cleared before the null check, so an invalid query also empties the
            // previous result.
            ViewQuery.Columns.Clear();
            if (result == null)
                throw new Exception("Query Invalida! Impossivel atualizar o contrato!");
            grdQuery.DataSource = new System.Data.DataTable();
            grdQuery.DataSource = result;
            ViewQuery.BestFitColumns();
            //atualiza a string de update da tabela do banco
            QueryLayout = editMemoQuery.Text.Trim();
        }

        private void UpdateViewParam()
        {
            // Old-style field templates are converted first. The editor text is replaced only when
            // the conversion changed it, since every assignment fires TextChanged.
            var queryStr = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(editMemoQuery.Text);
            if (queryStr != editMemoQuery.Text)
                editMemoQuery.Text = queryStr;
            var result = _todasAsTemplateDeString.ObterParametrosDaQuery(queryStr);
            viewParam.Columns.Clear();
            if (result == null)
                return;
            grdParam.DataSource = result;
            // Only ParamValue stays editable, so test values can be typed but parameter names
            // cannot be altered.
            viewParam.SetAllEditable(false);
            viewParam.SetEditable(new List<string>
            {
                "ParamValue"
            }, true);
        }

        private void ValidateUpdateLayout()
        {
            // From here on OK saves and Cancel asks for confirmation.
            FormMode = BoFormMode.fm_UPDATE_MODE;
            cmdOK.Text = "Atualizar";
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            if (FormMode == BoFormMode.fm_UPDATE_MODE)
            {
                // In update mode ConfirmAndClose handles the confirmation; otherwise the form
                // closes directly.
                this.ConfirmAndClose();
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                Close();
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside update mode OK just closes with an OK result. If Save throws, the error
                // is shown and the form stays open.
                if (FormMode == BoFormMode.fm_UPDATE_MODE) Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void Save()
        {
            ValidarQuery();
            PreencherClasse();
        }

        private void PreencherClasse()
        {
            _contratoBancario.ContratoLayout.Query = QueryLayout;
        }

        private void FormataControls()
        {
            edtNomeLayout.EditValue = _contratoBancario.LayoutDoBoleto;
            editMemoQuery.Text = _contratoBancario.ContratoLayout.Query;
            UpdateViewParam();
            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            var lb = (System.Windows.Forms.ListBox)sender;
            if (lb == null || lb.SelectedIndex < 0) return;

            var itemSelecionado = lb.Items[lb.SelectedIndex];
            // For example, a key Valor becomes {Valor} at the caret. The insertion changes the
            // text and so puts the form into update mode.
            var placeHolder = "{" + itemSelecionado.GetAttachedProperty("Key") + "}";
            editMemoQuery.Document.InsertText(editMemoQuery.Document.CaretPosition, placeHolder);
        }
    }
}
