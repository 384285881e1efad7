/*
 * Lets the user edit a text template for a bank contract, insert field placeholders from a list,
 * preview the result against a test boleto, and get the edited text back through Template when the
 * dialog closes with OK. The constructor resolves the services, then SetLbParamDisp loads the
 * field list and the test boleto's field values into _camposEValorBoleto, which every later
 * preview reads. PreencherClasse copies the editor text into Template and converts it before each
 * preview. After Testar or Ok, Template holds the converted text, not the raw editor text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioHistoricoDemonstrativo : Obberel.UI.Form
    {
        /// <summary>
        /// Starts as campoTemplate and is replaced by PreencherClasse. Callers read it after
        /// DialogResult.OK.
        /// </summary>
        public string Template { get; private set; }
        private readonly ContratoBancario _contratoBancario;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private BoletoDeCobranca _boletoTeste;
        /// <summary>
        /// Field names mapped to the test boleto's values. Filled once in SetLbParamDisp and reused
        /// by every preview.
        /// </summary>
        private Dictionary<string, object> _camposEValorBoleto;

        public FormContratoBancarioHistoricoDemonstrativo(ContratoBancario contratoBancario, string campoTemplate)
        {
            _contratoBancario = contratoBancario;

            // Must run before FormatarControles and PreencherControles, because both use
            // lbParamDisp and templateEdit.
            InitializeComponent();

            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();

            Template = campoTemplate;
            FormatarControles();
            PreencherControles();
        }

        private void FormatarControles()
        {
            lbParamDisp.DoubleClick += LbParamDisp_DoubleClick;
        }

        private void LbParamDisp_DoubleClick(object sender, EventArgs e)
        {
            var control = sender as ListBox;
            if (control == null || control.SelectedIndex < 0)
                return;

            var item = control.Items[control.SelectedIndex];
            // The doubled braces are escapes, so a key "Valor" yields the placeholder "{Valor}".
            string template = $"{{{item.GetAttachedProperty("Key")}}}";

            this.templateEdit.Document.InsertText(this.templateEdit.Document.CaretPosition, template);
        }

        private void PreencherControles()
        {
            SetLbParamDisp();

            // PreencherClasse reads this text back from the editor and converts it, so the first
            // preview already uses the converted form.
            this.templateEdit.Text = Template;

            PreencherClasse();

            PreencherExemplo();
        }

        private void SetLbParamDisp()
        {
            // When the contract has no loaded EmpresaLocal, the company is fetched by EmpresaId.
            var empresa = _contratoBancario.EmpresaLocal ?? _servicoDeEmpresaLocal.ObterPor(_contratoBancario.EmpresaId);
            _boletoTeste = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(empresa);

            var campos = _servicoDeBoletoDeCobranca.ObterCamposDoBoleto(null, true);

            _camposEValorBoleto = _servicoDeBoletoDeCobranca.ObterCamposDoBoletoEValor(_boletoTeste, somenteBoleto: true);

            this.lbParamDisp.Items.Clear();

            foreach (var campo in campos)
            {
                // The list shows each field's Value. Its Key is attached to the item so the
                // double-click handler can build the placeholder.
                var index = this.lbParamDisp.Items.Add(campo.Value);
                this.lbParamDisp.Items[index].SetAttachedProperty("Key", campo.Key);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception error)
            {
                ShowMessageError(error);
            }
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();
                PreencherExemplo();
            }
            catch (Exception error)
            {
                ShowMessageError(error);
            }
        }

        private void PreencherExemplo()
        {
            // With an empty template, sampleEdit keeps its previous text.
            if (string.IsNullOrEmpty(this.Template))
                return;

            var templateString = this
                .Resolve<ITodasAsTemplateDeString>()
                .ObterTemplateDaString(this._camposEValorBoleto, this.Template);

            this.sampleEdit.Text = templateString;
        }

        private void PreencherClasse()
        {
            Template = templateEdit.Text;
            Template = this.Resolve<ITodasAsTemplateDeString>().ObterConversaoDeTemplateDeCamposAntigos(Template);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();

                // An exception during conversion or rendering is caught below, so the dialog stays
                // open without setting DialogResult.OK.
                if (!string.IsNullOrEmpty(Template))
                    this.sampleEdit.Text = this.Resolve<ITodasAsTemplateDeString>().ObterTemplateDaString(this._camposEValorBoleto, this.Template);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception error)
            {
                ShowMessageError(error);
            }
        }
    }
}
