using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    public partial class FormRemessaAdminCredito : Obberel.UI.Form
    {
        private ContextMenuStrip AddMenu { get; set; }

        private System.ComponentModel.IContainer components = null;

        public FormRemessaAdminCredito()
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.AdminCreditoRem, TipoDePermissaoEnum.Visualizar, true);
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoDeConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _servicoAdminCreditoRemessa = this.Resolve<IServicoAdminCreditoRemessa>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _listaDeFilial = this.Resolve<ITodasAsFiliais>().ObterTodas(_empresaLocalLogada.BancoDeDados);
            _layoutDadosCadastraisXml = new LayoutDadosCadastraisXml();
            _convenioAdminCredito = _servicoDeConvenioAdminCredito.ObterTodos()
                                                                  .Where(f => !f.Inativo
                                                                              && f.LayoutsDoConvenio.Any(x => x.Ativo && !x.Layout.Contains(_layoutDadosCadastraisXml.CodigoDoLayout))).ToList();
        }

        private void PrepararTela()
        {
            AssinarEventos();
            FormatarGridRemessa(viewRemessaEmAberto, viewLinhasEmAberto);
            FormatarGridRemessa(viewRemessaProcessado, viewLinhasProcessadas);
            FormatarGridLinhaRemessa(viewLinhasEmAberto);
            FormatarGridLinhaRemessa(viewLinhasProcessadas);
            PreencherComboConvenio();
        }

        private void PreencherComboConvenio()
        {
            try
            {
                if (!_convenioAdminCredito.Any())
                    throw new Exception("Não há nenhum Convênio disponível!");

                cboConvenio.ValidValues.Clear();
                _convenioAdminCredito.ForEach(c => { cboConvenio.ValidValues.Add(c.Codigo, c.Descricao); });
                cboConvenio.Select(_convenioAdminCredito.FirstOrDefault()?.Codigo);
            }
            catch (Exception e)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(e.Message);
            }
        }

        private void AssinarEventos()
        {
            cboConvenio.SelectedValueChanged += cboConvenio_OnSelectedValueChanged;
        }

        private void PreencherGridDeTransacoes(GridView viewAdminDeCreditoRemessa, GridView viewDeRemessas)
        {
            viewDeRemessas.GridControl.DataSource = new List<AdminCreditoRemessaLinha>();
            if (!viewAdminDeCreditoRemessa.IsValidRowHandle(viewAdminDeCreditoRemessa.FocusedRowHandle)) return;

            var remessa = viewAdminDeCreditoRemessa.GetRow(viewAdminDeCreditoRemessa.FocusedRowHandle) as AdminCreditoRemessa;

            if (remessa == null) return;
            PreencherLinhas(remessa, viewDeRemessas);
        }

        private void CriarSetaLaranjaParaDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var viewDeBoleto = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

                if (viewDeBoleto == null) return;
                if (!viewDeBoleto.IsValidRowHandle(viewDeBoleto.FocusedRowHandle)) return;

                var remessaCobrancaLinha = viewDeBoleto.GetRow(viewDeBoleto.FocusedRowHandle) as AdminCreditoRemessaLinha;
                if (remessaCobrancaLinha == null) return;

                if (remessaCobrancaLinha.TipoDeDocumentoId == 10000)
                    throw new Exception("Tipo de documento sem origem!");

                var empresaLocal = _servicoDeEmpresaLocal.ObterPor(remessaCobrancaLinha.EmpresaId);

                if (empresaLocal.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do Movimento não é a empresa corrente.");

                Cursor.Current = Cursors.WaitCursor;

                var linkedButton = new Obberel.UI.LinkedButtonEventArgs
                {
                    LinkedObjectType = (Obberel.UI.BoLinkedObject)remessaCobrancaLinha.TipoDeDocumentoId,
                    Values = new List<object> { remessaCobrancaLinha.DocumentoId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButton);
            }
            catch (Exception ex)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdNovo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemAdicionar, TipoDePermissaoEnum.Visualizar, true);

                if (_convenioSelecionado == null || _convenioSelecionado?.Codigo == null || _convenioSelecionado?.Codigo == 0)
                    throw new Exception("Nenhum convênio selecionado!");

                var control = sender as Control;
                AddMenu?.Show(control ?? throw new InvalidOperationException(), new System.Drawing.Point(10, 10));
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemCancelar, TipoDePermissaoEnum.Visualizar, true);

                if (!viewRemessaProcessado.IsValidRowHandle(viewRemessaProcessado.FocusedRowHandle))
                    throw new Exception("Não há linha selecionada!");

                if (MessageBox("Deseja cancelar a remessa processada?",
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question) != DialogResult.Yes) return;

                var remessa = viewRemessaProcessado.GetRow(viewRemessaProcessado.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessa == null)
                    return;

                if (!_servicoAdminCreditoRemessa.Cancelar(remessa)) return;

                PreencherRemessa(remessa.ConvenioId, RemessaCobrancaStatusEnum.EmAberto, viewRemessaEmAberto);
                PreencherRemessa(remessa.ConvenioId, RemessaCobrancaStatusEnum.Processado, viewRemessaProcessado);
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemProcessar, TipoDePermissaoEnum.Visualizar, true);
                var boletoExecao = new List<BoletoExcecao>();
                if (viewRemessaEmAberto.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada!");

                if (MessageBox("Essa operação irá gerar o arquivo de remessa para o Convenio selecionado. Deseja continuar?",
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question) != DialogResult.Yes) return;

                this.Cursor = Cursors.WaitCursor;
                var remessaCobranca = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessaCobranca == null)
                    return;

                var processado = false;
                var worker = new BackgroundWorker();
                var barraDeProgresso = new FormBarraDeProgresso(worker, Decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                var inicio = DateTime.Now;
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        processado = _servicoAdminCreditoRemessa.Processar(remessaCobranca, null, null, boletoExecao, (progresso, totalProgresso, msg) =>
                        {
                            worker.StepProgress(progresso, totalProgresso, msg);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                barraDeProgresso.ShowDialog(this);

                if (boletoExecao.Any())
                    new CobrancaEletronica.BoletosBancarios.FormBoletoExcecao(boletoExecao, "Movimentos não gerados no arquivo de remessa").ShowDialog(this);

                if (excessao != null)
                    throw excessao;

                if (!processado)
                    return;

                var fim = DateTime.Now;
                var horas = (fim - inicio).Hours;
                var minutos = (fim - inicio).Minutes;
                var segundos = (fim - inicio).Seconds;
                var mensagemSucesso = $"Operação realizada com sucesso, Tempo gasto: {horas:00}:{minutos:00}:{segundos:00}";
                ShowSucessfullMessage(mensagemSucesso);

                PreencherRemessa(remessaCobranca.ConvenioId, RemessaCobrancaStatusEnum.EmAberto, viewRemessaEmAberto);
                PreencherRemessa(remessaCobranca.ConvenioId, RemessaCobrancaStatusEnum.Processado, viewRemessaProcessado);
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdSalvarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemSalvar, TipoDePermissaoEnum.Visualizar, true);

                if (!viewRemessaProcessado.IsValidRowHandle(viewRemessaProcessado.FocusedRowHandle))
                    throw new Exception("Não há linha selecionada!");

                var remessa = viewRemessaProcessado.GetRow(viewRemessaProcessado.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessa == null)
                    return;

                var pathBrowser = new FolderBrowserDialog();

                if (pathBrowser.ShowDialog() != DialogResult.OK) return;

                _servicoAdminCreditoRemessa.SalvarArquivo(remessa, pathBrowser.SelectedPath);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdAdicionarBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemAdicionar, TipoDePermissaoEnum.Visualizar, true);
                if (!viewRemessaEmAberto.IsValidRowHandle(viewRemessaEmAberto.FocusedRowHandle))
                    throw new Exception("Não há remessa selecionada!");

                var remessaSelecionada = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessaSelecionada == null)
                    return;

                if (remessaSelecionada.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Conciliacao)
                    VerificarRemessaDeConciliacao();

                AdicionarLinhasNaRemessa(remessaSelecionada);
                PreencherLinhas(remessaSelecionada, viewLinhasEmAberto);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void AdicionarLinhasNaRemessa(AdminCreditoRemessa remessaSelecionada)
        {
            List<AdminCreditoRemessaLinha> remessaLinhas = new List<AdminCreditoRemessaLinha>();
            var retornoId = 0;

            switch (remessaSelecionada.TipoMovimentoId)
            {
                case (int)EnumTipoDeMovimentoGenerico.Conciliacao:
                    var formRemessaEmAbertoConciliacao = new FormRemessaAdminCreditoConciliacaoEmAberto(_convenioSelecionado);
                    if (formRemessaEmAbertoConciliacao.ShowDialog(this) != DialogResult.OK) return;

                    remessaLinhas = formRemessaEmAbertoConciliacao.RemessaLinhas;
                    retornoId = formRemessaEmAbertoConciliacao.RetornoId;
                    break;

                default:
                    var formRemessaEmAberto = new FormRemessaAdminCreditoEmAberto(_convenioSelecionado, remessaSelecionada.TipoMovimentoId);
                    if (formRemessaEmAberto.ShowDialog(this) != DialogResult.OK) return;

                    remessaLinhas = formRemessaEmAberto.RemessaLinhas;
                    break;
            }

            _servicoAdminCreditoRemessa.AdicionarBoletosNaRemessa(remessaSelecionada, remessaLinhas, retornoId);
            PreencherLinhas(remessaSelecionada, viewLinhasEmAberto);

            ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        private void cmdRemoverBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemRemover, TipoDePermissaoEnum.Visualizar, true);

                var mensagemDeConfirmacao = "Deseja excluir a linha selecionada da remessa?";

                if (MessageBox(mensagemDeConfirmacao, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                var remessaEmAberto = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessaEmAberto == null)
                    return;

                List<AdminCreditoRemessaLinha> boletosSelecionados = viewLinhasEmAberto.GetSelectedRows()
                                                                                       .Select(row => viewLinhasEmAberto.GetRow(row) as AdminCreditoRemessaLinha).ToList();

                if (boletosSelecionados.IsEmpty())
                    throw new Exception("Para remover selecione uma ou mais linhas");

                if (remessaEmAberto.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Conciliacao)
                    VerificarRemessaDeConciliacao();

                _servicoAdminCreditoRemessa.RemoverRemessaLinhas(boletosSelecionados);
                PreencherLinhas(remessaEmAberto, viewLinhasEmAberto);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void VerificarRemessaDeConciliacao()
        {
            var remessaLinhas = grdLinhasEmAberto.DataSource as List<AdminCreditoRemessaLinha>;
            if (remessaLinhas.Any())
                throw new Exception("Ação Não permitida para Remessas De Conciliação");
        }

        private void convenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_convenioSelecionado == null) return;

                var remessaCobrancaConfiguracao = new Configuracoes.FormAdminCreditoConvenio(_convenioSelecionado);
                remessaCobrancaConfiguracao.Show();
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cboConvenio_OnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.ComboBox)) return;

                var contratoId = (cboConvenio.Selected.Value ?? 0).To<int>();

                _convenioSelecionado = _servicoDeConvenioAdminCredito.ObterPor(contratoId);

                CriarMenuParaAdicionarRemessa(_convenioSelecionado);

                PreencherRemessa(contratoId, RemessaCobrancaStatusEnum.EmAberto, viewRemessaEmAberto);
                PreencherRemessa(contratoId, RemessaCobrancaStatusEnum.Processado, viewRemessaProcessado);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void CriarMenuParaAdicionarRemessa(ConvenioAdminCredito convenio)
        {
            AddMenu = new ContextMenuStrip();

            if (!convenio.LayoutsDoConvenio.Any())
                throw new Exception("Não há ações de remessas para o contrato");

            foreach (var layoutDoConvenio in convenio.LayoutsDoConvenio
                                                     .Where(f => f.Ativo && !f.Layout.Contains(_layoutDadosCadastraisXml.CodigoDoLayout)))
            {
                var item = AddMenu.Items.Add(layoutDoConvenio.Descricao);
                item.Click += CriarRemessa_Click;
                item.Tag = $"{layoutDoConvenio.Layout} {layoutDoConvenio.TipoMovimento}";
            }
        }

        private void CriarRemessa_Click(object sender, EventArgs e)
        {
            try
            {
                var itemDeMenu = sender as ToolStripItem;
                var retorno = itemDeMenu.Tag.ToString().Split(' ');
                var layout = retorno[0];
                var tipoMovimento = retorno[1].To<int>();

                var remessa = _servicoAdminCreditoRemessa.AdicionarRemessa(_convenioSelecionado, layout, tipoMovimento);

                PreencherRemessa(_convenioSelecionado.Codigo, RemessaCobrancaStatusEnum.EmAberto, viewRemessaEmAberto);
                AdicionarLinhasNaRemessa(remessa);
                PreencherLinhas(remessa, viewLinhasEmAberto);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdRemoverRemessa_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemRemover, TipoDePermissaoEnum.Visualizar, true);

                if (!viewRemessaEmAberto.IsValidRowHandle(viewRemessaEmAberto.FocusedRowHandle))
                    throw new Exception("Não há remessas selecionada!");

                if (MessageBox("Deseja excluir a(s) remessa(s) de administração de crédito selecionada(s)?",
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question) != DialogResult.Yes) return;

                var remessa = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessa;

                if (remessa == null)
                    return;

                _servicoAdminCreditoRemessa.Remover(remessa);
                PreencherRemessa(remessa.ConvenioId, RemessaCobrancaStatusEnum.EmAberto, viewRemessaEmAberto);
                Cursor.Current = Cursors.WaitCursor;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void PreencherRemessa(int contratoId, RemessaCobrancaStatusEnum statusEnum, GridView pView)
        {
            try
            {
                var remessas = _servicoAdminCreditoRemessa.ObterPor(contratoId, statusEnum);
                var remessasOrdenadas = remessas.OrderByDescending(r => r.Codigo).ToList();
                pView.BeginDataUpdate();
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = remessasOrdenadas;
                pView.BestFitColumns();
            }
            finally
            {
                pView.EndDataUpdate();
                pView.FocusedRowHandle = -100;
            }
        }

        /// <summary>
        /// Columns of a batch grid; focusing a batch fills its lines grid.
        /// </summary>
        private void FormatarGridRemessa(GridView viewRemessa, GridView viewLinhas)
        {
            viewRemessa.DefinirColunasCom<AdminCreditoRemessa>()
                .IncluirCampo(c => c.Codigo, "Código")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.DataRemessa, "Data da Remessa").ComoData()
                .IncluirCampo(c => c.SequenciaRemessa, "Sequência")
                .IncluirCampo(c => c.StatusEnum, "Status")
                .IncluirCampo(c => c.Usuario, "Usuário");
            viewRemessa.FocusedRowChanged += (s, e) =>
            {
                if (viewRemessa.GetFocusedRow() is AdminCreditoRemessa remessa)
                    PreencherLinhas(remessa, viewLinhas);
                else
                    viewLinhas.GridControl.DataSource = null;
            };
            viewRemessa.CreateMenuExport();
        }

        /// <summary>
        /// The lines grid: fixed columns, checkbox multi-selection and an export menu; the partner
        /// code column links to the business partner.
        /// </summary>
        private void FormatarGridLinhaRemessa(GridView viewLinhas)
        {
            viewLinhas.DefinirColunasCom<AdminCreditoRemessaLinha>()
                .IncluirCampo(c => c.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(c => c.DocumentoId, "Documento")
                .IncluirCampo(c => c.ParcelaId, "Parcela")
                .IncluirCampo(c => c.NossoNumero, "Nosso Número")
                .IncluirCampo(c => c.DataDocumento, "Data do Documento").ComoData()
                .IncluirCampo(c => c.BoletoVencimento, "Vencimento").ComoData()
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela").ComoDecimal().SomarNoRodape()
                .IncluirCampo(c => c.SaldoDaParcela, "Saldo da Parcela").ComoDecimal()
                .IncluirCampo(c => c.DataPagamento, "Data do Pagamento").ComoData()
                .IncluirCampo(c => c.MeioDePagamento, "Meio de Pagamento");
            viewLinhas.MultiSelecaoComCheckoBox();
            viewLinhas.CreateMenuExport();
        }

        private void PreencherLinhas(AdminCreditoRemessa remessa, GridView viewBoletosEmAberto)
        {
            try
            {
                viewBoletosEmAberto.BeginDataUpdate();
                var linhas = _servicoAdminCreditoRemessa.ObterRemessaLinhasPor(remessa.Codigo, remessa.TipoMovimentoId);
                viewBoletosEmAberto.GridControl.DataSource = null;
                viewBoletosEmAberto.GridControl.DataSource = linhas;
                viewBoletosEmAberto.RefreshData();
                viewBoletosEmAberto.BestFitColumns();
            }
            finally
            {
                viewBoletosEmAberto.EndDataUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        { lblConvenio = new Obberel.UI.StaticText();
          cboConvenio = new Obberel.UI.ComboBox();
          tabRemessa = new Obberel.UI.TabControl();
          tabEmAberto = new DevExpress.XtraTab.XtraTabPage();
          splitOpen = new System.Windows.Forms.SplitContainer();
          grdRemessaEmAberto = new Obberel.UI.DataGrid();
          viewRemessaEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
          panel1 = new System.Windows.Forms.Panel();
          cmdProcessar = new Obberel.UI.Button();
          cmdNovo = new Obberel.UI.Button();
          cmdRemover = new Obberel.UI.Button();
          grdLinhasEmAberto = new Obberel.UI.DataGrid();
          viewLinhasEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
          panel3 = new System.Windows.Forms.Panel();
          cmdAdicionarBoleto = new Obberel.UI.Button();
          cmdRemoverBoleto = new Obberel.UI.Button();
          tabProcessadas = new DevExpress.XtraTab.XtraTabPage();
          splitProcessed = new System.Windows.Forms.SplitContainer();
          grdRemessaProcessado = new Obberel.UI.DataGrid();
          viewRemessaProcessado = new DevExpress.XtraGrid.Views.Grid.GridView();
          panel2 = new System.Windows.Forms.Panel();
          cmdCancelar = new Obberel.UI.Button();
          cmdSalvarArquivo = new Obberel.UI.Button();
          grdLinhasProcessadas = new Obberel.UI.DataGrid();
          viewLinhasProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
          cmdFechar = new Obberel.UI.Button();
          ConvenioLinkedButton = new Obberel.UI.LinkedButton();
          ((System.ComponentModel.ISupportInitialize)(cboConvenio.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(tabRemessa)).BeginInit();
          tabRemessa.SuspendLayout();
          tabEmAberto.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(splitOpen)).BeginInit();
          splitOpen.Panel1.SuspendLayout();
          splitOpen.Panel2.SuspendLayout();
          splitOpen.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(grdRemessaEmAberto)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(viewRemessaEmAberto)).BeginInit();
          panel1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(grdLinhasEmAberto)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(viewLinhasEmAberto)).BeginInit();
          panel3.SuspendLayout();
          tabProcessadas.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(splitProcessed)).BeginInit();
          splitProcessed.Panel1.SuspendLayout();
          splitProcessed.Panel2.SuspendLayout();
          splitProcessed.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(grdRemessaProcessado)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(viewRemessaProcessado)).BeginInit();
          panel2.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(grdLinhasProcessadas)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(viewLinhasProcessadas)).BeginInit();
          this.SuspendLayout();
          // 
          // lblConvenio
          // 
          lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          lblConvenio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
          lblConvenio.LinkedTo = cboConvenio;
          lblConvenio.Location = new System.Drawing.Point(10, 9);
          lblConvenio.Name = "lblConvenio";
          lblConvenio.Size = new System.Drawing.Size(131, 17);
          lblConvenio.TabIndex = 3;
          lblConvenio.Text = "Convênio";
          // 
          // cboConvenio
          // 
          cboConvenio.DataSourceInformation = null;
          cboConvenio.Location = new System.Drawing.Point(141, 9);
          cboConvenio.Name = "cboConvenio";
          cboConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
          cboConvenio.Properties.Appearance.Options.UseFont = true;
          cboConvenio.Properties.AutoHeight = false;
          cboConvenio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          cboConvenio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
          cboConvenio.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
          cboConvenio.Size = new System.Drawing.Size(337, 17);
          cboConvenio.TabIndex = 7;
          cboConvenio.ValueAlign = Obberel.UI.eValueAlign.Right;
          // 
          // tabRemessa
          // 
          tabRemessa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          // 
          // tabRemessa.AppearancePage.Header
          // 
          tabRemessa.AppearancePage.Header.Options.UseTextOptions = true;
          tabRemessa.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          tabRemessa.Location = new System.Drawing.Point(10, 34);
          tabRemessa.Name = "tabRemessa";
          tabRemessa.SelectedTabPage = tabEmAberto;
          tabRemessa.Size = new System.Drawing.Size(778, 498);
          tabRemessa.TabIndex = 4;
          tabRemessa.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabEmAberto,
            tabProcessadas});
          tabRemessa.TabPageWidth = 100;
          // 
          // tabEmAberto
          // 
          tabEmAberto.Controls.Add(splitOpen);
          tabEmAberto.Name = "tabEmAberto";
          tabEmAberto.Padding = new System.Windows.Forms.Padding(3);
          tabEmAberto.Size = new System.Drawing.Size(771, 471);
          tabEmAberto.Text = "Em Aberto";
          // 
          // splitOpen
          // 
          splitOpen.Dock = System.Windows.Forms.DockStyle.Fill;
          splitOpen.Location = new System.Drawing.Point(3, 3);
          splitOpen.Name = "splitOpen";
          splitOpen.Orientation = System.Windows.Forms.Orientation.Horizontal;
          // 
          // splitOpen.Panel1
          // 
          splitOpen.Panel1.Controls.Add(grdRemessaEmAberto);
          splitOpen.Panel1.Controls.Add(panel1);
          // 
          // splitOpen.Panel2
          // 
          splitOpen.Panel2.Controls.Add(grdLinhasEmAberto);
          splitOpen.Panel2.Controls.Add(panel3);
          splitOpen.Size = new System.Drawing.Size(765, 465);
          splitOpen.SplitterDistance = 225;
          splitOpen.TabIndex = 35;
          // 
          // grdRemessaEmAberto
          // 
          grdRemessaEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
          grdRemessaEmAberto.DontSavePosition = false;
          grdRemessaEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
          grdRemessaEmAberto.Location = new System.Drawing.Point(0, 0);
          grdRemessaEmAberto.MainView = viewRemessaEmAberto;
          grdRemessaEmAberto.Name = "grdRemessaEmAberto";
          grdRemessaEmAberto.Size = new System.Drawing.Size(765, 194);
          grdRemessaEmAberto.TabIndex = 33;
          grdRemessaEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            viewRemessaEmAberto});
          // 
          // viewRemessaEmAberto
          // 
          viewRemessaEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
          viewRemessaEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaEmAberto.GridControl = grdRemessaEmAberto;
          viewRemessaEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
          viewRemessaEmAberto.Name = "viewRemessaEmAberto";
          viewRemessaEmAberto.OptionsDetail.AllowZoomDetail = false;
          viewRemessaEmAberto.OptionsDetail.EnableMasterViewMode = false;
          viewRemessaEmAberto.OptionsDetail.ShowDetailTabs = false;
          viewRemessaEmAberto.OptionsDetail.SmartDetailExpand = false;
          viewRemessaEmAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
          viewRemessaEmAberto.OptionsView.ColumnAutoWidth = false;
          viewRemessaEmAberto.OptionsView.ShowGroupPanel = false;
          // 
          // panel1
          // 
          panel1.Controls.Add(cmdProcessar);
          panel1.Controls.Add(cmdNovo);
          panel1.Controls.Add(cmdRemover);
          panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
          panel1.Location = new System.Drawing.Point(0, 194);
          panel1.Name = "panel1";
          panel1.Size = new System.Drawing.Size(765, 31);
          panel1.TabIndex = 0;
          // 
          // cmdProcessar
          // 
          cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          cmdProcessar.Location = new System.Drawing.Point(686, 3);
          cmdProcessar.Name = "cmdProcessar";
          cmdProcessar.Size = new System.Drawing.Size(74, 23);
          cmdProcessar.TabIndex = 35;
          cmdProcessar.Text = "Processar";
          cmdProcessar.Click += new System.EventHandler(cmdProcessar_Click);
          // 
          // cmdNovo
          // 
          cmdNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          cmdNovo.Location = new System.Drawing.Point(527, 3);
          cmdNovo.Name = "cmdNovo";
          cmdNovo.Size = new System.Drawing.Size(75, 23);
          cmdNovo.TabIndex = 34;
          cmdNovo.Text = "Nova";
          cmdNovo.Click += new System.EventHandler(cmdNovo_Click);
          // 
          // cmdRemover
          // 
          cmdRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          cmdRemover.Location = new System.Drawing.Point(606, 3);
          cmdRemover.Name = "cmdRemover";
          cmdRemover.Size = new System.Drawing.Size(75, 23);
          cmdRemover.TabIndex = 32;
          cmdRemover.Text = "Remover";
          cmdRemover.Click += new System.EventHandler(cmdRemoverRemessa_Click);
          // 
          // grdLinhasEmAberto
          // 
          grdLinhasEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
          grdLinhasEmAberto.DontSavePosition = false;
          grdLinhasEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
          grdLinhasEmAberto.Location = new System.Drawing.Point(0, 0);
          grdLinhasEmAberto.MainView = viewLinhasEmAberto;
          grdLinhasEmAberto.Name = "grdLinhasEmAberto";
          grdLinhasEmAberto.Size = new System.Drawing.Size(765, 205);
          grdLinhasEmAberto.TabIndex = 37;
          grdLinhasEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            viewLinhasEmAberto});
          // 
          // viewLinhasEmAberto
          // 
          viewLinhasEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
          viewLinhasEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasEmAberto.GridControl = grdLinhasEmAberto;
          viewLinhasEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
          viewLinhasEmAberto.Name = "viewLinhasEmAberto";
          viewLinhasEmAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
          viewLinhasEmAberto.OptionsSelection.MultiSelect = true;
          viewLinhasEmAberto.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
          viewLinhasEmAberto.OptionsView.ColumnAutoWidth = false;
          viewLinhasEmAberto.OptionsView.ShowFooter = true;
          viewLinhasEmAberto.OptionsView.ShowGroupPanel = false;
          // 
          // panel3
          // 
          panel3.Controls.Add(cmdAdicionarBoleto);
          panel3.Controls.Add(cmdRemoverBoleto);
          panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
          panel3.Location = new System.Drawing.Point(0, 205);
          panel3.Name = "panel3";
          panel3.Size = new System.Drawing.Size(765, 31);
          panel3.TabIndex = 36;
          // 
          // cmdAdicionarBoleto
          // 
          cmdAdicionarBoleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          cmdAdicionarBoleto.Location = new System.Drawing.Point(606, 3);
          cmdAdicionarBoleto.Name = "cmdAdicionarBoleto";
          cmdAdicionarBoleto.Size = new System.Drawing.Size(75, 23);
          cmdAdicionarBoleto.TabIndex = 34;
          cmdAdicionarBoleto.Text = "Adicionar";
          cmdAdicionarBoleto.Click += new System.EventHandler(cmdAdicionarBoleto_Click);
          // 
          // cmdRemoverBoleto
          // 
          cmdRemoverBoleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          cmdRemoverBoleto.Location = new System.Drawing.Point(686, 3);
          cmdRemoverBoleto.Name = "cmdRemoverBoleto";
          cmdRemoverBoleto.Size = new System.Drawing.Size(76, 23);
          cmdRemoverBoleto.TabIndex = 32;
          cmdRemoverBoleto.Text = "Remover";
          cmdRemoverBoleto.Click += new System.EventHandler(cmdRemoverBoleto_Click);
          // 
          // tabProcessadas
          // 
          tabProcessadas.Controls.Add(splitProcessed);
          tabProcessadas.Name = "tabProcessadas";
          tabProcessadas.Padding = new System.Windows.Forms.Padding(3);
          tabProcessadas.Size = new System.Drawing.Size(776, 474);
          tabProcessadas.Text = "Processadas";
          // 
          // splitProcessed
          // 
          splitProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
          splitProcessed.Location = new System.Drawing.Point(3, 3);
          splitProcessed.Name = "splitProcessed";
          splitProcessed.Orientation = System.Windows.Forms.Orientation.Horizontal;
          // 
          // splitProcessed.Panel1
          // 
          splitProcessed.Panel1.Controls.Add(grdRemessaProcessado);
          splitProcessed.Panel1.Controls.Add(panel2);
          // 
          // splitProcessed.Panel2
          // 
          splitProcessed.Panel2.Controls.Add(grdLinhasProcessadas);
          splitProcessed.Size = new System.Drawing.Size(770, 468);
          splitProcessed.SplitterDistance = 228;
          splitProcessed.TabIndex = 32;
          // 
          // grdRemessaProcessado
          // 
          grdRemessaProcessado.Dock = System.Windows.Forms.DockStyle.Fill;
          grdRemessaProcessado.DontSavePosition = false;
          grdRemessaProcessado.Font = new System.Drawing.Font("Tahoma", 7.25F);
          grdRemessaProcessado.Location = new System.Drawing.Point(0, 0);
          grdRemessaProcessado.MainView = viewRemessaProcessado;
          grdRemessaProcessado.Name = "grdRemessaProcessado";
          grdRemessaProcessado.Size = new System.Drawing.Size(770, 200);
          grdRemessaProcessado.TabIndex = 30;
          grdRemessaProcessado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            viewRemessaProcessado});
          // 
          // viewRemessaProcessado
          // 
          viewRemessaProcessado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaProcessado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
          viewRemessaProcessado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaProcessado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaProcessado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaProcessado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaProcessado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewRemessaProcessado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
          viewRemessaProcessado.GridControl = grdRemessaProcessado;
          viewRemessaProcessado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
          viewRemessaProcessado.Name = "viewRemessaProcessado";
          viewRemessaProcessado.OptionsDetail.AllowZoomDetail = false;
          viewRemessaProcessado.OptionsDetail.EnableMasterViewMode = false;
          viewRemessaProcessado.OptionsDetail.ShowDetailTabs = false;
          viewRemessaProcessado.OptionsDetail.SmartDetailExpand = false;
          viewRemessaProcessado.OptionsSelection.EnableAppearanceFocusedCell = false;
          viewRemessaProcessado.OptionsView.ColumnAutoWidth = false;
          viewRemessaProcessado.OptionsView.ShowGroupPanel = false;
          // 
          // panel2
          // 
          panel2.Controls.Add(cmdCancelar);
          panel2.Controls.Add(cmdSalvarArquivo);
          panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
          panel2.Location = new System.Drawing.Point(0, 200);
          panel2.Name = "panel2";
          panel2.Size = new System.Drawing.Size(770, 28);
          panel2.TabIndex = 0;
          // 
          // cmdCancelar
          // 
          cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Right;
          cmdCancelar.Location = new System.Drawing.Point(590, 2);
          cmdCancelar.Name = "cmdCancelar";
          cmdCancelar.Size = new System.Drawing.Size(85, 23);
          cmdCancelar.TabIndex = 32;
          cmdCancelar.Text = "Cancelar";
          cmdCancelar.Click += new System.EventHandler(cmdCancelar_Click);
          // 
          // cmdSalvarArquivo
          // 
          cmdSalvarArquivo.Anchor = System.Windows.Forms.AnchorStyles.Right;
          cmdSalvarArquivo.Location = new System.Drawing.Point(681, 2);
          cmdSalvarArquivo.Name = "cmdSalvarArquivo";
          cmdSalvarArquivo.Size = new System.Drawing.Size(85, 23);
          cmdSalvarArquivo.TabIndex = 31;
          cmdSalvarArquivo.Text = "Salvar arquivo";
          cmdSalvarArquivo.Click += new System.EventHandler(cmdSalvarArquivo_Click);
          // 
          // grdLinhasProcessadas
          // 
          grdLinhasProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
          grdLinhasProcessadas.DontSavePosition = false;
          grdLinhasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
          grdLinhasProcessadas.Location = new System.Drawing.Point(0, 0);
          grdLinhasProcessadas.MainView = viewLinhasProcessadas;
          grdLinhasProcessadas.Name = "grdLinhasProcessadas";
          grdLinhasProcessadas.Size = new System.Drawing.Size(770, 236);
          grdLinhasProcessadas.TabIndex = 32;
          grdLinhasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            viewLinhasProcessadas});
          // 
          // viewLinhasProcessadas
          // 
          viewLinhasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
          viewLinhasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
          viewLinhasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
          viewLinhasProcessadas.GridControl = grdLinhasProcessadas;
          viewLinhasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
          viewLinhasProcessadas.Name = "viewLinhasProcessadas";
          viewLinhasProcessadas.OptionsSelection.EnableAppearanceFocusedCell = false;
          viewLinhasProcessadas.OptionsView.ColumnAutoWidth = false;
          viewLinhasProcessadas.OptionsView.ShowFooter = true;
          viewLinhasProcessadas.OptionsView.ShowGroupPanel = false;
          // 
          // cmdFechar
          // 
          cmdFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          cmdFechar.Location = new System.Drawing.Point(11, 538);
          cmdFechar.Name = "cmdFechar";
          cmdFechar.Size = new System.Drawing.Size(75, 23);
          cmdFechar.TabIndex = 6;
          cmdFechar.Text = "Fechar";
          cmdFechar.Click += new System.EventHandler(cmdFechar_Click);
          // 
          // ConvenioLinkedButton
          // 
          ConvenioLinkedButton.LinkedTo = null;
          ConvenioLinkedButton.Location = new System.Drawing.Point(119, 9);
          ConvenioLinkedButton.Name = "ConvenioLinkedButton";
          ConvenioLinkedButton.Size = new System.Drawing.Size(16, 12);
          ConvenioLinkedButton.TabIndex = 11;
          ConvenioLinkedButton.Text = "linkedButton1";
          ConvenioLinkedButton.Click += new System.EventHandler(convenioLinkedButton_Click);
          // 
          // FormRemessaAdminCredito
          // 
          Appearance.Options.UseFont = true;
          AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          ClientSize = new System.Drawing.Size(800, 570);
          Controls.Add(ConvenioLinkedButton);
          Controls.Add(cboConvenio);
          Controls.Add(cmdFechar);
          Controls.Add(tabRemessa);
          Controls.Add(lblConvenio);
          IconOptions.ShowIcon = false;
          Name = "FormRemessaAdminCredito";
          this.Text = "Remessa de Administração de Crédito";
          ((System.ComponentModel.ISupportInitialize)(cboConvenio.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(tabRemessa)).EndInit();
          tabRemessa.ResumeLayout(false);
          tabEmAberto.ResumeLayout(false);
          splitOpen.Panel1.ResumeLayout(false);
          splitOpen.Panel2.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(splitOpen)).EndInit();
          splitOpen.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(grdRemessaEmAberto)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(viewRemessaEmAberto)).EndInit();
          panel1.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(grdLinhasEmAberto)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(viewLinhasEmAberto)).EndInit();
          panel3.ResumeLayout(false);
          tabProcessadas.ResumeLayout(false);
          splitProcessed.Panel1.ResumeLayout(false);
          splitProcessed.Panel2.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(splitProcessed)).EndInit();
          splitProcessed.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(grdRemessaProcessado)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(viewRemessaProcessado)).EndInit();
          panel2.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(grdLinhasProcessadas)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(viewLinhasProcessadas)).EndInit();
          this.ResumeLayout(false);
        }

        #region Binds
        private List<ConvenioAdminCredito> _convenioAdminCredito;
        private ConvenioAdminCredito _convenioSelecionado;

        private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoAdminCreditoRemessa _servicoAdminCreditoRemessa;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private List<Dominio.Filiais.Filial> _listaDeFilial;
        private readonly IPermissao _permissao;
        private LayoutDadosCadastraisXml _layoutDadosCadastraisXml;
        #endregion

        #region Variaveis de Controle

        private Obberel.UI.Button cmdFechar;
        private Obberel.UI.TabControl tabRemessa;
        private DevExpress.XtraTab.XtraTabPage tabEmAberto;
        private DevExpress.XtraTab.XtraTabPage tabProcessadas;
        private Obberel.UI.StaticText lblConvenio;
        private SplitContainer splitOpen;
        private Obberel.UI.DataGrid grdRemessaEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaEmAberto;
        private Panel panel1;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.Button cmdNovo;
        private Obberel.UI.Button cmdRemover;
        private SplitContainer splitProcessed;
        private Obberel.UI.DataGrid grdRemessaProcessado;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaProcessado;
        private Panel panel2;
        private Obberel.UI.Button cmdSalvarArquivo;
        private Obberel.UI.DataGrid grdLinhasProcessadas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLinhasProcessadas;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.ComboBox cboConvenio;
        private Panel panel3;
        private Obberel.UI.DataGrid grdLinhasEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLinhasEmAberto;
        private Obberel.UI.LinkedButton ConvenioLinkedButton;
        private Obberel.UI.Button cmdAdicionarBoleto;
        private Obberel.UI.Button cmdRemoverBoleto;
        #endregion
    }
}
