/*
 * Shows the caller's list of bank slips (boletos) in a read-only review grid and asks the user to
 * confirm changing their due dates. The constructor builds the designer controls, stores the list
 * and runs PreparaTela, which loads lookup lists and services, defines the grid columns and then
 * binds the list. Orange-arrow buttons on a row open that slip's history or its business partner.
 * Ok (after a Yes) and Cancel change no data here. They only set DialogResult and close, so
 * whoever opened the form reads the user's choice from it.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using Obberel.DI;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormAtualizacaoVencimentoBoletos : Obberel.UI.Form

    {
        #region Atributos

        /// <summary>
        /// Lookup lists filled by CarregarDadosAuxiliares and passed to ComoCombo in
        /// FormatarGridBoletos, so the grid shows descriptions instead of the stored codes.
        /// </summary>
        private List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidades;
        private List<BoletoDeCobrancaSituacao> _situacoesBoleto;
        private List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
        private List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
        /// <summary>
        /// The partner link uses this service together with _empresaLocalLogada to check that the
        /// slip's company uses the same database as the logged-in company.
        /// </summary>
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        private IEmpresaLocalLogada _empresaLocalLogada;

        /// <summary>
        /// Holds the caller's list as is; PreencherControles binds the grid straight to it.
        /// </summary>
        public List<BoletoDeCobranca> BoletosBancarios { get; private set; }


        #endregion

        #region Construtor

        /// <summary>
        /// InitializeComponent must run first, because PreparaTela works on grdBoletos and
        /// ViewBoletos. BoletosBancarios must be set before PreparaTela binds it.
        /// </summary>
        public FormAtualizacaoVencimentoBoletos(List<BoletoDeCobranca> boletosBancarios)
        {
            InitializeComponent();
            this.BoletosBancarios = boletosBancarios;
            PreparaTela();
        }

        #endregion

        #region Metodos
        /// <summary>
        /// The order matters. ComoCombo needs the lookup lists already loaded, and BestFitColumns
        /// in PreencherControles needs the columns already defined.
        /// </summary>
        private void PreparaTela()
        {
            CarregarDadosAuxiliares();
            FormatarControles();
            PreencherControles();
        }

        private void CarregarDadosAuxiliares()
        {
            // Resolved once and reused for the three enum-based lists below.
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _modalidades = todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
            _situacoesBoleto = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
            _statusDeBoleto = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
            _tipoDeDocumentoDeBoleto = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        }

        private void PreencherControles()
        {
            // Setting null first forces a full rebind, even when the same list instance is
            // assigned again.
            grdBoletos.DataSource = null;
            grdBoletos.DataSource = BoletosBancarios;
            grdBoletos.RefreshDataSource();
            // Fits column widths to the bound rows. The designer turns ColumnAutoWidth off, so
            // these widths stay and the grid scrolls sideways.
            ViewBoletos.BestFitColumns();
        }

        private void FormatarControles()
        {
            FormatarGridBoletos();
        }
        private void FormatarGridBoletos()
        {
            // Builds the columns in display order. The footer shows the row count under the slip
            // number and sums of both money columns. For example, parcels of 10.50 and 4.25 give
            // 14.75 under "{0:N2}", with the separators of the current culture. Each ComoCombo
            // takes the list, the value selector matched against the field and the description
            // shown.
            ViewBoletos.DefinirColunasCom<BoletoDeCobranca>()
                .ExibirRodape()
                .IncluirCampo(b => b.Codigo, "Boleto Nº").ComSetaLaranja(SetaLaranjaParaBoleto).QuantidadeNoRodape()
                .IncluirCampo(b => b.NossoNumero, "Nosso Número")
                .IncluirCampo(b => b.Status, "Status").ComoCombo(_statusDeBoleto, s => s.Value, s => s.Description)
                .IncluirCampo(b => b.Situacao, "Situação").ComoCombo(_situacoesBoleto, s => s.Id, s => s.Descricao)
                .IncluirCampo(b => b.ModalidadeId, "Modalidade").ComoCombo(_modalidades, m => m.Value, m => m.Description)
                .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(b => b.DocumentoId, "Documento")
                .IncluirCampo(b => b.SerialDaNf, "Nota")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(SetaLaranjaParaParceiro)
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.DataLancamento, "Data Lançamento").ComoData()
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.ValorDocumento, "Valor do Documento").ComoDecimal(2).SomarNoRodape("{0:N2}");
            ViewBoletos.CreateMenuExport();
            ViewBoletos.SetColors();
        }

        #endregion

        #region Eventos
        private void SetaLaranjaParaBoleto(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // When no row is focused, for example with an empty list, the handle is invalid
                // and the click is ignored.
                if (!ViewBoletos.IsValidRowHandle(ViewBoletos.FocusedRowHandle))
                    return;

                // The as-cast yields null when the focused row is not a BoletoDeCobranca, for
                // instance a group row. The next line then returns.
                var boleto = ViewBoletos.GetRow(ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;

                if (boleto == null) return;

                var frmHistorico = new FormBoletoCobrancaHistorico(boleto);

                // Modal and owned by this form, so the grid stays blocked until the history window
                // closes.
                frmHistorico.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void SetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoletos.IsValidRowHandle(ViewBoletos.FocusedRowHandle))
                    return;

                var boleto = ViewBoletos.GetRow(ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;

                if (boleto == null) return;

                {
                    // Opening the partner is allowed only when the slip's company exists and uses
                    // the logged-in company's database. Otherwise the exception below is caught
                    // and shown through ShowMessageError.
                    var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);
                    if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                        throw new Exception("A empresa do documento não é a empresa corrente.");

                    var args = new LinkedButtonEventArgs
                    {
                        LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                        Values = new List<object> { boleto.ParceiroCodigo }
                    };

                    // Navigation is handed to the application instance, with the partner code as
                    // the single lookup value.
                    Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
                }

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void SetaLaranjaParaContasReceber(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoletos.IsValidRowHandle(ViewBoletos.FocusedRowHandle))
                    return;

                var boleto = ViewBoletos.GetRow(ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;

                if (boleto == null) return;

                {

                    var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);
                    if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                        throw new Exception("A empresa do documento não é a empresa corrente.");

                    var args = new LinkedButtonEventArgs
                    {
                        LinkedObjectType = BoLinkedObject.lf_Receipt,
                        Values = new List<object> { boleto.CodigoDoContasReceber }
                    };

                    Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
                }

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void SetaLaranjaParaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoletos.IsValidRowHandle(ViewBoletos.FocusedRowHandle))
                    return;

                var boleto = ViewBoletos.GetRow(ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;

                if (boleto == null) return;

                var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);
                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                if (boleto.ParcelasAgrupadas)
                {
                    var form = new FormBeletoAgrupadoParcela(boleto);
                    form.Show();
                    return;
                }

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)boleto.TipoDeDocumento,
                    Values = new List<object> { boleto.DocumentoId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                string mensagemConfirmacao = "Deseja alterar o(s) vencimento(s) do(s) título(s) selecionado(s)?";
                // Only Yes continues. No or closing the box leaves the form open with nothing
                // changed.
                if (MessageBox(mensagemConfirmacao, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The caller sees OK only through this path, after the user confirmed.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports Cancel to the caller, who can then skip the due-date change.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        #endregion
    }
}
