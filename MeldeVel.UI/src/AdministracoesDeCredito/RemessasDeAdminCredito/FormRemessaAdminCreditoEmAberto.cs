/*
 * A dialog that lists open receivables for a credit-administration batch and lets the user check
 * the ones to include. The constructor stores the agreement and movement type, resolves services,
 * sets filter presets by movement type, builds the grid, fills the payment combo, loads the first
 * list, then attaches the partner pickers and fills the operation combo. Each Listar click
 * rebuilds a FiltroAdminCreditoRemessaLinha from the controls and rebinds the grid. Selecionar
 * copies the checked rows into RemessaLinhas and closes with DialogResult.OK, which is the
 * caller's signal to read them. The document column's button opens the source document in the host
 * application, but only when the row belongs to the logged company.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Obberel.DI;
using Obberel.UI;
using Application = Obberel.UI.Application;
using Button = Obberel.UI.Button;
using ComboBox = Obberel.UI.ComboBox;
using Control = System.Windows.Forms.Control;
using DataGrid = Obberel.UI.DataGrid;
using Form = Obberel.UI.Form;
using StaticText = Obberel.UI.StaticText;

namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    public partial class FormRemessaAdminCreditoEmAberto : Form
    {
        private IEmpresaLocalLogada _empresaLocalLogada;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private ITodasAsFormasDePagamento _todasAsFormasDepagamento;
        private IServicoAdminCreditoRemessa _servicoAdminCreditoRemessa;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private List<Filial> _listaDeFilial;
        /// <summary>
        /// Read only by PreencherFiltros, where its DiasBoletosVencidos sets the shipment's default
        /// upper due date.
        /// </summary>
        private readonly ConvenioAdminCredito _convenio;
        /// <summary>
        /// Compared against EnumTipoDeMovimentoAdmCredito values to choose the filter presets and
        /// status lists, and also passed to the service with the filter.
        /// </summary>
        private int _tipoMovimento;
        /// <summary>
        /// Loaded once in CarregarDadosAuxiliares and used only to build the operation combo.
        /// </summary>
        private List<BaseParaEnumerador<EnumTipoDeOperacao>> _tipoOperacao;
        private Button cmdCancel;
        private Button cmdOK;
        private DataGrid grdBoletos;
        private GridView viewBoletos;
        private EditTextButton txtNomeCliente;
        private EditTextButton txtCodigoCliente;
        private StaticText lblCardCode;
        private Button cmdLimparLista;
        private Button cmdLimparFiltros;
        private StaticText lblDocDateEnd;
        private EditDateTime txtDataDocumentoAte;
        private StaticText lblDocDateStart;
        private EditDateTime txtDataDocumentoDesde;
        private Button cmdListar;
        private StaticText lbDataVencimentoAte;
        private EditDateTime txtDataVencimentoAte;
        private StaticText lbDataVencimentoDesde;
        private EditDateTime txtDataVencimentoDesde;
        private ComboBox cboMeioPagamento;
        private StaticText lblPayCode;
        private ComboBox cboStatusOperacao;
        private StaticText txtOperacao;

        /// <summary>
        /// Set only by cmdOK_Click, so it stays null until the user clicks Selecionar at least
        /// once.
        /// </summary>
        public List<AdminCreditoRemessaLinha> RemessaLinhas { get; private set; }

        private System.ComponentModel.IContainer components = null;

        public FormRemessaAdminCreditoEmAberto(ConvenioAdminCredito convenio, int tipoMovimento)
        {
            // These fields are stored before PrepararTela runs, because PreencherFiltros and
            // PreencherLinhas read them.
            _tipoMovimento = tipoMovimento;
            _convenio = convenio;
            // Controls must exist before the next two calls, because both read or fill them.
            InitializeComponent();
            // Services must be resolved before PrepararTela, because PreencherMeioDePagamento
            // reads _empresaLocalLogada and PreencherLinhas calls the remittance service.
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {

            // Services are resolved through the container. The branch list and operation types are
            // loaded once per form for the logged company's database.
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _servicoAdminCreditoRemessa = this.Resolve<IServicoAdminCreditoRemessa>();
            // This uses _empresaLocalLogada, so the logged company must be resolved before this
            // line.
            _listaDeFilial = this.Resolve<ITodasAsFiliais>().ObterTodas(_empresaLocalLogada.BancoDeDados);
            _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _tipoOperacao = _todosOsEnumeradores.ObterTodos<EnumTipoDeOperacao>();
        }
        
        private void PrepararTela()
        {
            // The order matters. PreencherLinhas already runs at open and reads the date presets
            // and the payment combo, so those must be filled first. The operation combo is filled
            // after it, so on the first load Selected is null, it falls back to zero and no
            // operation filter applies.
            PreencherFiltros();
            FormatarGrid();
            PreencherMeioDePagamento();
            PreencherLinhas();
            // The pickers are attached after the first load. The code box is still empty at that
            // point, so the first list has no partner filter.
            CriarListaDeSelecaoParaParceiroDeNegocio();
            FormatarComboStatusOperacao();

        }

        /// <summary>
        /// The open receivables offered to the batch: several can be checked; the document column opens the document.
        /// </summary>
        private void FormatarGrid()
        {
            // Columns are bound through property expressions. The partner code column links to a
            // fixed object type, while the document column uses a handler because its link type
            // comes from each row's TipoDeDocumentoId. Only ValorParcela gets a footer total.
            viewBoletos.DefinirColunasCom<AdminCreditoRemessaLinha>()
                .IncluirCampo(c => c.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(c => c.DocumentoId, "Documento").ComSetaLaranja(CriarSetaLaranjaParaDocumento)
                .IncluirCampo(c => c.ParcelaId, "Parcela")
                .IncluirCampo(c => c.NossoNumero, "Nosso Número")
                .IncluirCampo(c => c.DataDocumento, "Data do Documento").ComoData()
                .IncluirCampo(c => c.BoletoVencimento, "Vencimento").ComoData()
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela").ComoDecimal().SomarNoRodape()
                .IncluirCampo(c => c.SaldoDaParcela, "Saldo da Parcela").ComoDecimal()
                .IncluirCampo(c => c.DataPagamento, "Data do Pagamento").ComoData()
                .IncluirCampo(c => c.MeioDePagamento, "Meio de Pagamento");
            // Check box selection is what cmdOK_Click reads through GetSelectedRows. The designer
            // also sets CheckBoxRowSelect.
            viewBoletos.MultiSelecaoComCheckoBox();
        }

        private void FormatarComboStatusOperacao()
        {
            // Clearing first keeps the items from being duplicated if this method runs again.
            cboStatusOperacao.ValidValues.Clear();
            cboStatusOperacao.ValidValues.Add(string.Empty, "Todos");

            // Entries with ID 0 are left out. This way, a zero reaching PreencherLinhas only ever
            // means that no operation was picked.
            _tipoOperacao.Where(e=>e.ID!=0).ToList().ForEach(e =>
            {
                cboStatusOperacao.ValidValues.Add(e.ID.To<int>(), e.Description);
            });

            cboStatusOperacao.Select(string.Empty, BoSearchKey.psk_ByValue);
        }

        private void PreencherFiltros()
        {
            // Movement types other than the two handled here keep the designer defaults: all dates
            // are blank and all fields are visible.
            switch (_tipoMovimento)
            {
                case (int)EnumTipoDeMovimentoAdmCredito.Remessa:
                    // For a shipment, the upper due date defaults to today minus the agreement's
                    // DiasBoletosVencidos, so only slips at least that many days overdue are
                    // listed. For example, 5 days on the 20th gives the 15th. A negative value
                    // also passes the Math.Abs test and moves the date forward, so -3 on the 20th
                    // gives the 23rd. Zero keeps the designer value, which is null, and applies no
                    // upper bound.
                    txtDataVencimentoAte.EditValue = Math.Abs(_convenio.DiasBoletosVencidos) > 0M ? DateTime.Today.AddDays(-_convenio.DiasBoletosVencidos) : txtDataVencimentoAte.EditValue;
                    break;
                case (int)EnumTipoDeMovimentoAdmCredito.Protocolo:
                    txtDataVencimentoDesde.Visible = false;
                    txtDataVencimentoAte.Visible = false;
                    lbDataVencimentoDesde.Visible = false;
                    lbDataVencimentoAte.Visible = false;
                    lblDocDateStart.Text = "Data do Período";
                    // For a protocol, the period is the seven days ending yesterday. On the 20th
                    // this is the 13th through the 19th. The due date fields are hidden, so only
                    // the document dates filter.
                    DateTime dataInicial = DateTime.Today.AddDays(-7);
                    // The dates go in as text, because PreencherLinhas reads each field's Text and
                    // parses it with Convert.ToDateTime. The format ConverteDataParaString
                    // produces has to parse back there.
                    txtDataDocumentoDesde.Text = dataInicial.ConverteDataParaString();
                    txtDataDocumentoAte.Text = dataInicial.AddDays(6).ConverteDataParaString();
                    break;
            }
        }

        /// <summary>
        /// This sets a footer count on the given column, shown as, for example, "Linhas 1,234". The
        /// column must exist in the view.
        /// </summary>
        private void AddCountSummary(GridView pGridView, string pFieldName)
        {
            GridSummaryItem GridSummaryItem = pGridView.Columns[pFieldName].SummaryItem;
            GridSummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            GridSummaryItem.DisplayFormat = "Linhas {0:N0}";
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel does not touch RemessaLinhas. After a failed Selecionar it may already
                // hold an empty list, so callers have to check DialogResult before reading it.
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
                // The form's cursor is set here, and the finally block restores it even when the
                // empty-selection exception is thrown.
                Cursor = Cursors.WaitCursor;
                // The list is rebuilt on every click, so the caller reads only the last confirmed
                // selection after DialogResult.OK.
                RemessaLinhas = new List<AdminCreditoRemessaLinha>();
                // Only checked rows are collected. A selected handle that does not map to an
                // AdminCreditoRemessaLinha, such as a group row, is skipped.
                for (int i = 0; i < viewBoletos.SelectedRowsCount; i++)
                {
                    // GetSelectedRows returns row handles. GetRow maps each handle to the
                    // AdminCreditoRemessaLinha bound to it.
                    var adminCreditoRemessaLinha = viewBoletos.GetRow(viewBoletos.GetSelectedRows()[i]) as AdminCreditoRemessaLinha;
                    if (adminCreditoRemessaLinha == null)
                        continue;

                    RemessaLinhas.Add(adminCreditoRemessaLinha);
                }
                // With nothing usable selected, the exception keeps the form open and the user
                // sees the message.
                if (RemessaLinhas.IsEmpty())
                    throw new Exception("Selecione ao menos um item na lista.");

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        private void PreencherMeioDePagamento()
        {
            // Payment methods are looked up in the logged company's database, so a company must be
            // resolved first.
            if (_empresaLocalLogada == null)
                throw new Exception("Selecione a Empresa");

            cboMeioPagamento.ValidValues.Clear();
            cboMeioPagamento.ValidValues.Add(string.Empty, "Todos");
            // Only receipt-type forms with the boleto method, from the logged company's database,
            // are offered.
            List<FormaDePagamento> listaDeMeiosDePagamentos = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, _empresaLocalLogada.BancoDeDados);
            // Each form's Codigo becomes the item value, and PreencherLinhas sends that value as
            // the MeioDePagamento filter.
            listaDeMeiosDePagamentos.ForEach(c => { cboMeioPagamento.ValidValues.Add(c.Codigo, c.Descricao); });
            cboMeioPagamento.Select(string.Empty, BoSearchKey.psk_ByValue);
        }

        private void cmdLimparLista_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the grid binding is dropped. The filters and any earlier RemessaLinhas stay
                // as they are, and Selecionar on an empty grid shows the selection message.
                grdBoletos.DataSource = null;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdLimparFiltros_Click(object sender, EventArgs e)
        {
            try
            {
                LimparFiltro();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void LimparFiltro()
        {
            // The grid is not reloaded here. The cleared filters take effect on the next Listar.
            txtCodigoCliente.EditValue = string.Empty;
            txtNomeCliente.EditValue = string.Empty;
            txtDataDocumentoAte.EditValue = null;
            txtDataDocumentoDesde.EditValue = null;
            // The due date fields are cleared even when they are hidden for a protocol, and so is
            // the shipment's computed default.
            txtDataVencimentoAte.EditValue = null;
            txtDataVencimentoDesde.EditValue = null; 
            cboMeioPagamento.SelectedIndex = 0;
            cboStatusOperacao.SelectedIndex = 0;

        }

        private void cmdListar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cursor.Current is used here instead of the form's Cursor property, and the
                // finally block restores the default even when the query fails.
                Cursor.Current = Cursors.WaitCursor;
                PreencherLinhas();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void CriarListaDeSelecaoParaParceiroDeNegocio()
        {
            // One resolved partner picker source is shared by both boxes.
            ITodasListaDeSelecao<Dominio.Parceiros.Parceiro> todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<Dominio.Parceiros.Parceiro>>();
            // The parameter names match the partner properties Codigo and RazaoSocial, which
            // AposSelecionarParceiro copies back into the boxes.
            var listaParametroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var listaParametroRazaoSocial =  new ListaDeSelecaoParametroParceiro("RazaoSocial");

            // Both the code and the name boxes share the same handlers, so picking in either one
            // fills both fields.
            txtCodigoCliente.CriarListaDeSelecaoPara(
                this,
                todasListaDeSelecao,
                listaParametroCodigo,
                AntesDeSelecionarParceiro,
                AposSelecionarParceiro);
            
            txtNomeCliente.CriarListaDeSelecaoPara(
                this,
                todasListaDeSelecao,
                listaParametroRazaoSocial,
                AntesDeSelecionarParceiro,
                AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Dominio.Parceiros.Parceiro> parceiroArg)
        {
            try
            {
                // A null selection leaves both boxes unchanged.
                if (parceiroArg.ObjetoSelecionado == null)
                    return;
                // Only the code box is read by PreencherLinhas. The name is filled here for
                // display.
                txtCodigoCliente.Text = parceiroArg.ObjetoSelecionado.Codigo;
                txtNomeCliente.Text = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Dominio.Parceiros.Parceiro> parceiroArg)
        {
            try
            {
                // The picker searches the logged company's database, the same one the grid data
                // and payment methods come from.
                parceiroArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;
                // This temporary partner exists only to read the CodigoDoTipoDeParceiro that
                // matches TipoDeParceiro.Cliente.
                Dominio.Parceiros.Parceiro parceiroTmp = new Dominio.Parceiros.Parceiro()
                { TipoDeParceiro = Dominio.Parceiros.TipoDeParceiro.Cliente };
                // This single condition restricts the picker to partners whose type code equals
                // the client's code.
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                        {
                            new ()
                            {
                                Operacao = CondicaoOperacaoEnum.Igual,
                                Propriedade = "CodigoDoTipoDeParceiro",
                                ValorDaPropriedade = parceiroTmp.CodigoDoTipoDeParceiro
                            },
                        };

            }
            catch (Exception ex)
            {

                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// A new filter is built on every call, so no value from an earlier search carries over.
        /// The result replaces the grid's data source.
        /// </summary>
        private void PreencherLinhas()
        {
            // The wider status set is used for protocols and for any movement type not handled
            // below. A shipment uses its own narrower list.
            List<AdminCreditoStatusEnum> listaDeStatusPadrao = new List<AdminCreditoStatusEnum>()
            {
                AdminCreditoStatusEnum.EmAberto,
                AdminCreditoStatusEnum.OcorrenciaLiquidacao,
                AdminCreditoStatusEnum.LiquidadoRemessa,
                AdminCreditoStatusEnum.LiquidadoPagamento,
                AdminCreditoStatusEnum.Cancelado,
                AdminCreditoStatusEnum.OcorrenciaBaixa,
                AdminCreditoStatusEnum.AguardandoProcessamento
            };

            var filtroNotas = new FiltroAdminCreditoRemessaLinha
            {
                TipoMovimentoId = _tipoMovimento,
                ParceiroCodigo = string.IsNullOrEmpty(txtCodigoCliente.Text) ? null : txtCodigoCliente.Text
            };

            switch (_tipoMovimento)
            {
                case (int)EnumTipoDeMovimentoAdmCredito.Remessa:
                    // Compared with the default list, a shipment adds RemessaComErro and drops
                    // LiquidadoRemessa, Cancelado and OcorrenciaBaixa.
                    filtroNotas.StatusAdmEnum = new List<AdminCreditoStatusEnum>()
                    {
                        AdminCreditoStatusEnum.EmAberto,
                        AdminCreditoStatusEnum.OcorrenciaLiquidacao,
                        AdminCreditoStatusEnum.RemessaComErro,
                        AdminCreditoStatusEnum.AguardandoProcessamento,
                        AdminCreditoStatusEnum.LiquidadoPagamento
                    };

                    // Only slips in the EM_SER or REMITIDO state are offered for a shipment.
                    filtroNotas.StatusBoletoEnum = new List<StatusDeBoletoEnum>()
                            {
                                StatusDeBoletoEnum.EM_SER,
                                StatusDeBoletoEnum.REMITIDO
                            };
                    break;
                case (int)EnumTipoDeMovimentoAdmCredito.Protocolo:
                    filtroNotas.StatusAdmEnum = listaDeStatusPadrao;
                    // A protocol takes LIQUIDADO and EM_SER slips.
                    filtroNotas.StatusBoletoEnum = new List<StatusDeBoletoEnum>
                    {
                        StatusDeBoletoEnum.LIQUIDADO,
                        StatusDeBoletoEnum.EM_SER
                    };
                    break;
                default:
                    filtroNotas.StatusAdmEnum = listaDeStatusPadrao;
                    // For an unknown movement type, an empty slip status list is sent.
                    filtroNotas.StatusBoletoEnum = new List<StatusDeBoletoEnum>();
                    break;
            }

            // Dates are parsed with the current culture from the dd/mm/yy mask text. The start
            // date is widened to the first hour of its day, and the end date to the last hour of
            // its day, so both end days are fully included.
            if (!string.IsNullOrEmpty(txtDataDocumentoDesde.Text))
            {
                // Text that fits the mask but is not a real date, such as 31/02/24, makes
                // Convert.ToDateTime throw. cmdListar_Click shows this as a message, but at open
                // the exception leaves the constructor.
                var dataDe = Convert.ToDateTime(txtDataDocumentoDesde.Text);
                filtroNotas.EmissaoInicio = dataDe.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtDataDocumentoAte.Text))
            {
                var dataAte = Convert.ToDateTime(txtDataDocumentoAte.Text);
                filtroNotas.EmissaoFinal = dataAte.LastHour();
            }

            if (!string.IsNullOrEmpty(txtDataVencimentoDesde.Text))
            {
                var dataDe = Convert.ToDateTime(txtDataVencimentoDesde.Text);
                filtroNotas.VencimentoInicio = dataDe.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtDataVencimentoAte.Text))
            {
                var dataAte = Convert.ToDateTime(txtDataVencimentoAte.Text);
                filtroNotas.VencimentoFinal = dataAte.LastHour();
            }

            var meioPagamento = (cboMeioPagamento.Selected?.Value ?? string.Empty).ToString();
            if (!string.IsNullOrEmpty(meioPagamento))
                filtroNotas.MeioDePagamento = meioPagamento;

            // The null fallback is zero, and because zero IDs are excluded from the combo, zero
            // always means no operation filter.
            var operacao = (cboStatusOperacao.Selected?.Value ?? decimal.Zero).To<int>();
            // At most one operation ID is added per call.
            if (operacao!=0)
                filtroNotas.OperacaoId.Add(operacao);

            // The binding is cleared before the new result is assigned. Columns are then refitted
            // to the new content.
            grdBoletos.DataSource = null;
            // The service gets both the filter and the movement type, and its result is bound
            // directly as the grid's data source.
            grdBoletos.DataSource = _servicoAdminCreditoRemessa.ObterBoletosDisponiveisParaRemessa(filtroNotas, _tipoMovimento);
            // ColumnAutoWidth is off in the designer, so after this call the widths follow the
            // content and the grid can scroll sideways.
            viewBoletos.BestFitColumns();
        }

        private void CriarSetaLaranjaParaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The button editor is in-place inside the grid, so its parent is the GridControl,
                // and the row comes from the focused handle.
                GridControl control = (sender as ButtonEdit)?.Parent as GridControl;
                GridView gridView = control?.Views[0] as GridView;
                
                if (gridView is null) return;
                if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;
                // The focused row is used, not a checked one. Clicking the button focuses the row
                // it belongs to.
                var adminCreditoRemessaLinha = gridView.GetRow(gridView.FocusedRowHandle) as AdminCreditoRemessaLinha;
                if (adminCreditoRemessaLinha == null)
                    return;

                // Documents of type Outro have no source document to open.
                if (adminCreditoRemessaLinha.TipoDeDocumentoId == (int)EnumTipoDeDocumentoAdmCredito.Outro)
                    throw new Exception("Tipo de documento sem origem!");

                // The row's company is looked up by EmpresaId so its database can be compared with
                // the logged one.
                EmpresaLocal empresa = _servicoDeEmpresaLocal.ObterPor(adminCreditoRemessaLinha.EmpresaId);

                // A linked document can only be opened in the database of the company that is
                // logged in.
                if (empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do Movimento não é a empresa corrente.");

                Cursor.Current = Cursors.WaitCursor;

                // TipoDeDocumentoId is cast straight to BoLinkedObject, so the stored type IDs
                // must already be the host's linked-object codes. DocumentoId is passed as the
                // single key value.
                LinkedButtonEventArgs informacaoBotaoVinculado = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)adminCreditoRemessaLinha.TipoDeDocumentoId,
                    Values = new List<object>
                    {
                        adminCreditoRemessaLinha.DocumentoId
                    }
                };

                // The host application opens the linked document with this form as the owner.
                Application.GetInstance().PeformLinkedButton(this, informacaoBotaoVinculado);
            }
            catch (Exception ex)
            {
                // Errors here go to the SAP status bar instead of a dialog, so browsing the grid
                // is not interrupted.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This follows the designer disposal pattern: the container is disposed only on an
        /// explicit dispose, and the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout and wires the button handlers. Each date editor uses a regex mask
        /// for day/month/year with a two- or four-digit year and allows blank input, and
        /// PreencherLinhas parses that masked Text. The grid is set to check box multi-select with
        /// a footer and no group panel.
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancel = new Button();
            cmdOK = new Button();
            grdBoletos = new DataGrid();
            viewBoletos = new GridView();
            txtNomeCliente = new EditTextButton();
            txtCodigoCliente = new EditTextButton();
            lblCardCode = new StaticText();
            cmdLimparLista = new Button();
            cmdLimparFiltros = new Button();
            lblDocDateEnd = new StaticText();
            txtDataDocumentoAte = new EditDateTime();
            lblDocDateStart = new StaticText();
            txtDataDocumentoDesde = new EditDateTime();
            cmdListar = new Button();
            lbDataVencimentoAte = new StaticText();
            txtDataVencimentoAte = new EditDateTime();
            lbDataVencimentoDesde = new StaticText();
            txtDataVencimentoDesde = new EditDateTime();
            cboMeioPagamento = new ComboBox();
            lblPayCode = new StaticText();
            cboStatusOperacao = new ComboBox();
            txtOperacao = new StaticText();
            ((System.ComponentModel.ISupportInitialize)grdBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNomeCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoDesde.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoDesde.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoDesde.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoDesde.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboMeioPagamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStatusOperacao.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(88, 387);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 21);
            cmdCancel.TabIndex = 13;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(8, 387);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 21);
            cmdOK.TabIndex = 12;
            cmdOK.Text = "Selecionar";
            cmdOK.Click += cmdOK_Click;
            // 
            // grdBoletos
            // 
            grdBoletos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdBoletos.DontSavePosition = false;
            grdBoletos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdBoletos.Location = new System.Drawing.Point(12, 112);
            grdBoletos.MainView = viewBoletos;
            grdBoletos.Name = "grdBoletos";
            grdBoletos.Size = new System.Drawing.Size(603, 270);
            grdBoletos.TabIndex = 11;
            grdBoletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewBoletos });
            // 
            // viewBoletos
            // 
            viewBoletos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewBoletos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewBoletos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewBoletos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewBoletos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewBoletos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewBoletos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewBoletos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewBoletos.DetailHeight = 323;
            viewBoletos.GridControl = grdBoletos;
            viewBoletos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewBoletos.Name = "viewBoletos";
            viewBoletos.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewBoletos.OptionsSelection.MultiSelect = true;
            viewBoletos.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            viewBoletos.OptionsView.ColumnAutoWidth = false;
            viewBoletos.OptionsView.ShowFooter = true;
            viewBoletos.OptionsView.ShowGroupPanel = false;
            // 
            // txtNomeCliente
            // 
            txtNomeCliente.DataSourceInformation = null;
            txtNomeCliente.Location = new System.Drawing.Point(250, 12);
            txtNomeCliente.Name = "txtNomeCliente";
            txtNomeCliente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtNomeCliente.Properties.Appearance.Options.UseFont = true;
            txtNomeCliente.Properties.Appearance.Options.UseTextOptions = true;
            txtNomeCliente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNomeCliente.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNomeCliente.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtNomeCliente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNomeCliente.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtNomeCliente.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNomeCliente.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtNomeCliente.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtNomeCliente.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtNomeCliente.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtNomeCliente.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNomeCliente.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNomeCliente.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtNomeCliente.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtNomeCliente.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtNomeCliente.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNomeCliente.Properties.AutoHeight = false;
            txtNomeCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtNomeCliente.Properties.DisplayFormat.FormatString = "f0";
            txtNomeCliente.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNomeCliente.Properties.EditFormat.FormatString = "f0";
            txtNomeCliente.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNomeCliente.Size = new System.Drawing.Size(280, 17);
            txtNomeCliente.TabIndex = 52;
            // 
            // txtCodigoCliente
            // 
            txtCodigoCliente.DataSourceInformation = null;
            txtCodigoCliente.Location = new System.Drawing.Point(136, 12);
            txtCodigoCliente.Name = "txtCodigoCliente";
            txtCodigoCliente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCodigoCliente.Properties.Appearance.Options.UseFont = true;
            txtCodigoCliente.Properties.Appearance.Options.UseTextOptions = true;
            txtCodigoCliente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigoCliente.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigoCliente.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCodigoCliente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCodigoCliente.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCodigoCliente.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigoCliente.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCodigoCliente.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCodigoCliente.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCodigoCliente.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCodigoCliente.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigoCliente.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigoCliente.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCodigoCliente.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCodigoCliente.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCodigoCliente.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigoCliente.Properties.AutoHeight = false;
            txtCodigoCliente.Properties.DisplayFormat.FormatString = "f0";
            txtCodigoCliente.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigoCliente.Properties.EditFormat.FormatString = "f0";
            txtCodigoCliente.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigoCliente.Size = new System.Drawing.Size(105, 17);
            txtCodigoCliente.TabIndex = 49;
            // 
            // lblCardCode
            // 
            lblCardCode.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCardCode.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblCardCode.LinkedTo = txtCodigoCliente;
            lblCardCode.Location = new System.Drawing.Point(12, 12);
            lblCardCode.Name = "lblCardCode";
            lblCardCode.Size = new System.Drawing.Size(124, 17);
            lblCardCode.TabIndex = 48;
            lblCardCode.Text = "Cliente";
            // 
            // cmdLimparLista
            // 
            cmdLimparLista.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdLimparLista.Location = new System.Drawing.Point(536, 37);
            cmdLimparLista.Name = "cmdLimparLista";
            cmdLimparLista.Size = new System.Drawing.Size(79, 23);
            cmdLimparLista.TabIndex = 47;
            cmdLimparLista.Text = "Limpar Lista";
            cmdLimparLista.Click += cmdLimparLista_Click;
            // 
            // cmdLimparFiltros
            // 
            cmdLimparFiltros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdLimparFiltros.Location = new System.Drawing.Point(536, 62);
            cmdLimparFiltros.Name = "cmdLimparFiltros";
            cmdLimparFiltros.Size = new System.Drawing.Size(79, 23);
            cmdLimparFiltros.TabIndex = 46;
            cmdLimparFiltros.Text = "Limpar Filtros";
            cmdLimparFiltros.Click += cmdLimparFiltros_Click;
            // 
            // lblDocDateEnd
            // 
            lblDocDateEnd.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDocDateEnd.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblDocDateEnd.LinkedTo = txtDataDocumentoAte;
            lblDocDateEnd.Location = new System.Drawing.Point(247, 52);
            lblDocDateEnd.Name = "lblDocDateEnd";
            lblDocDateEnd.Size = new System.Drawing.Size(95, 20);
            lblDocDateEnd.TabIndex = 45;
            lblDocDateEnd.Text = "Até";
            // 
            // txtDataDocumentoAte
            // 
            txtDataDocumentoAte.DataSourceInformation = null;
            txtDataDocumentoAte.EditValue = null;
            txtDataDocumentoAte.Location = new System.Drawing.Point(342, 52);
            txtDataDocumentoAte.Name = "txtDataDocumentoAte";
            txtDataDocumentoAte.Properties.Appearance.Options.UseTextOptions = true;
            txtDataDocumentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataDocumentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataDocumentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataDocumentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDataDocumentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataDocumentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataDocumentoAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDataDocumentoAte.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDataDocumentoAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDataDocumentoAte.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataDocumentoAte.Size = new System.Drawing.Size(105, 20);
            txtDataDocumentoAte.TabIndex = 43;
            // 
            // lblDocDateStart
            // 
            lblDocDateStart.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDocDateStart.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblDocDateStart.LinkedTo = txtDataDocumentoDesde;
            lblDocDateStart.Location = new System.Drawing.Point(12, 52);
            lblDocDateStart.Name = "lblDocDateStart";
            lblDocDateStart.Size = new System.Drawing.Size(124, 20);
            lblDocDateStart.TabIndex = 44;
            lblDocDateStart.Text = "Data do Documento";
            // 
            // txtDataDocumentoDesde
            // 
            txtDataDocumentoDesde.DataSourceInformation = null;
            txtDataDocumentoDesde.EditValue = null;
            txtDataDocumentoDesde.Location = new System.Drawing.Point(136, 52);
            txtDataDocumentoDesde.Name = "txtDataDocumentoDesde";
            txtDataDocumentoDesde.Properties.Appearance.Options.UseTextOptions = true;
            txtDataDocumentoDesde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoDesde.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataDocumentoDesde.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoDesde.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataDocumentoDesde.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoDesde.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataDocumentoDesde.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumentoDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDataDocumentoDesde.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataDocumentoDesde.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataDocumentoDesde.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDataDocumentoDesde.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDataDocumentoDesde.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDataDocumentoDesde.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataDocumentoDesde.Size = new System.Drawing.Size(105, 20);
            txtDataDocumentoDesde.TabIndex = 42;
            // 
            // cmdListar
            // 
            cmdListar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdListar.Location = new System.Drawing.Point(536, 12);
            cmdListar.Name = "cmdListar";
            cmdListar.Size = new System.Drawing.Size(79, 23);
            cmdListar.TabIndex = 41;
            cmdListar.Text = "Listar";
            cmdListar.Click += cmdListar_Click;
            // 
            // lbDataVencimentoAte
            // 
            lbDataVencimentoAte.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbDataVencimentoAte.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbDataVencimentoAte.LinkedTo = txtDataVencimentoAte;
            lbDataVencimentoAte.Location = new System.Drawing.Point(247, 75);
            lbDataVencimentoAte.Name = "lbDataVencimentoAte";
            lbDataVencimentoAte.Size = new System.Drawing.Size(95, 20);
            lbDataVencimentoAte.TabIndex = 40;
            lbDataVencimentoAte.Text = "Até";
            // 
            // txtDataVencimentoAte
            // 
            txtDataVencimentoAte.DataSourceInformation = null;
            txtDataVencimentoAte.EditValue = null;
            txtDataVencimentoAte.Location = new System.Drawing.Point(342, 75);
            txtDataVencimentoAte.Name = "txtDataVencimentoAte";
            txtDataVencimentoAte.Properties.Appearance.Options.UseTextOptions = true;
            txtDataVencimentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataVencimentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataVencimentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataVencimentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDataVencimentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataVencimentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataVencimentoAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDataVencimentoAte.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDataVencimentoAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDataVencimentoAte.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataVencimentoAte.Size = new System.Drawing.Size(105, 20);
            txtDataVencimentoAte.TabIndex = 38;
            // 
            // lbDataVencimentoDesde
            // 
            lbDataVencimentoDesde.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbDataVencimentoDesde.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbDataVencimentoDesde.LinkedTo = txtDataVencimentoDesde;
            lbDataVencimentoDesde.Location = new System.Drawing.Point(12, 75);
            lbDataVencimentoDesde.Name = "lbDataVencimentoDesde";
            lbDataVencimentoDesde.Size = new System.Drawing.Size(124, 20);
            lbDataVencimentoDesde.TabIndex = 39;
            lbDataVencimentoDesde.Text = "Data de Vencimento";
            // 
            // txtDataVencimentoDesde
            // 
            txtDataVencimentoDesde.DataSourceInformation = null;
            txtDataVencimentoDesde.EditValue = null;
            txtDataVencimentoDesde.Location = new System.Drawing.Point(136, 75);
            txtDataVencimentoDesde.Name = "txtDataVencimentoDesde";
            txtDataVencimentoDesde.Properties.Appearance.Options.UseTextOptions = true;
            txtDataVencimentoDesde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoDesde.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataVencimentoDesde.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoDesde.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataVencimentoDesde.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoDesde.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataVencimentoDesde.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimentoDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDataVencimentoDesde.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataVencimentoDesde.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataVencimentoDesde.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDataVencimentoDesde.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDataVencimentoDesde.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDataVencimentoDesde.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataVencimentoDesde.Size = new System.Drawing.Size(105, 20);
            txtDataVencimentoDesde.TabIndex = 37;
            // 
            // cboMeioPagamento
            // 
            cboMeioPagamento.DataSourceInformation = null;
            cboMeioPagamento.Location = new System.Drawing.Point(136, 32);
            cboMeioPagamento.Name = "cboMeioPagamento";
            cboMeioPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboMeioPagamento.Properties.Appearance.Options.UseFont = true;
            cboMeioPagamento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboMeioPagamento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboMeioPagamento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboMeioPagamento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboMeioPagamento.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboMeioPagamento.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboMeioPagamento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboMeioPagamento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboMeioPagamento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboMeioPagamento.Properties.AutoHeight = false;
            cboMeioPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboMeioPagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboMeioPagamento.ShowTextCombo = default(eShowTextCombo);
            cboMeioPagamento.Size = new System.Drawing.Size(143, 17);
            cboMeioPagamento.TabIndex = 132;
            cboMeioPagamento.ValueAlign = default(eValueAlign);
            // 
            // lblPayCode
            // 
            lblPayCode.Font = new System.Drawing.Font("Tahoma", 7.85F);
            lblPayCode.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblPayCode.LinkedTo = cboMeioPagamento;
            lblPayCode.Location = new System.Drawing.Point(12, 32);
            lblPayCode.Name = "lblPayCode";
            lblPayCode.Size = new System.Drawing.Size(124, 17);
            lblPayCode.TabIndex = 131;
            lblPayCode.Text = "Meio de Pagamento";
            // 
            // cboStatusOperacao
            // 
            cboStatusOperacao.DataSourceInformation = null;
            cboStatusOperacao.Location = new System.Drawing.Point(342, 32);
            cboStatusOperacao.Name = "cboStatusOperacao";
            cboStatusOperacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboStatusOperacao.Properties.Appearance.Options.UseFont = true;
            cboStatusOperacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboStatusOperacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboStatusOperacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboStatusOperacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboStatusOperacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboStatusOperacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboStatusOperacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboStatusOperacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboStatusOperacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboStatusOperacao.Properties.AutoHeight = false;
            cboStatusOperacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboStatusOperacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboStatusOperacao.ShowTextCombo = default(eShowTextCombo);
            cboStatusOperacao.Size = new System.Drawing.Size(188, 17);
            cboStatusOperacao.TabIndex = 134;
            cboStatusOperacao.ValueAlign = default(eValueAlign);
            // 
            // txtOperacao
            // 
            txtOperacao.Font = new System.Drawing.Font("Tahoma", 7.85F);
            txtOperacao.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            txtOperacao.LinkedTo = cboStatusOperacao;
            txtOperacao.Location = new System.Drawing.Point(285, 32);
            txtOperacao.Name = "txtOperacao";
            txtOperacao.Size = new System.Drawing.Size(57, 17);
            txtOperacao.TabIndex = 133;
            txtOperacao.Text = "Operação";
            // 
            // FormRemessaAdminCreditoEmAberto
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(627, 419);
            Controls.Add(cboStatusOperacao);
            Controls.Add(txtOperacao);
            Controls.Add(cboMeioPagamento);
            Controls.Add(lblPayCode);
            Controls.Add(txtNomeCliente);
            Controls.Add(txtCodigoCliente);
            Controls.Add(lblCardCode);
            Controls.Add(cmdLimparLista);
            Controls.Add(cmdLimparFiltros);
            Controls.Add(lblDocDateEnd);
            Controls.Add(lblDocDateStart);
            Controls.Add(txtDataDocumentoAte);
            Controls.Add(txtDataDocumentoDesde);
            Controls.Add(cmdListar);
            Controls.Add(lbDataVencimentoAte);
            Controls.Add(lbDataVencimentoDesde);
            Controls.Add(txtDataVencimentoAte);
            Controls.Add(txtDataVencimentoDesde);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(grdBoletos);
            IconOptions.ShowIcon = false;
            Name = "FormRemessaAdminCreditoEmAberto";
            Text = "Seleção de Boletos";
            ((System.ComponentModel.ISupportInitialize)grdBoletos).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewBoletos).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNomeCliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoCliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoDesde.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataDocumentoDesde.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoDesde.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataVencimentoDesde.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboMeioPagamento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStatusOperacao.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
