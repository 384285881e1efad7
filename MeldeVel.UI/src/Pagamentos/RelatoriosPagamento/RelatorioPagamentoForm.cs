/*
 * Collects filters for a payment report, asks IServicoRelatorioPagamento for the report as a PDF
 * stream, saves it to a file the user picks and opens that file. The constructor first decides
 * from general parameters and company details whether the form is restricted to the connected
 * user's branches; it then runs InitializeComponent, CarregarDadosAuxiliares and PrepararTela in
 * that order, because the setup steps use the editors and the lists loaded just before. Lookups
 * for contract and business partner are wired through CriarListaDeSelecaoPara with a
 * before-callback that narrows the lookup and an after-callback that fills the paired code and
 * name editors. ObterFiltros merges the date editors, the bound editors and the checked combo
 * values into one FiltroRelatorioPagamento.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace MeldeVel.UI.Pagamentos.RelatoriosPagamento
{
    public partial class RelatorioPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// List of all contracts, loaded once by CarregarDadosAuxiliares and searched by
        /// SetContratoPadrao for the default contract.
        /// </summary>
        private List<ContratoBancarioDePagamento> _dicionarioDeTodosOsContratos;

        /// <summary>
        /// Sentinel code -1 for the "Todas as filiais" entry put at the head of _filiais; the
        /// branch combo is set to it at startup and again by the Limpar button.
        /// </summary>
        private int _codigoParaTodasAsFiliais = -1;

        /// <summary>
        /// Branches offered in the branch combo, headed by the "Todas as filiais" entry.
        /// </summary>
        private List<Filial> _filiais;
        /// <summary>
        /// Branches linked to the connected user; stays an empty list unless
        /// _exibirSomenteTituloFilialUsuario is true.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;

        /// <summary>
        /// True only when the general parameter ExibirSomenteTituloFilialUsuario is set and the
        /// company has MultiplasFiliaisAtivada; a null parameter or null company detail makes it
        /// false. It gates branch filtering, the contract lookup condition and the choice of
        /// default contract.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Contract picked on the form; reset to an empty instance by
        /// PrepararListaDeSelecaoDeContrato and by Limpar, and replaced by the stored record after
        /// a lookup selection.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionadoPrevisao;
        /// <summary>
        /// Binding between FiltroRelatorioPagamento properties and editors, built in
        /// PrepararFormulario; ObterFiltros uses it to copy editor values into a filter.
        /// </summary>
        private IFormulario<FiltroRelatorioPagamento> _formularioFiltroRelatorioPagamento;

        #region Construtor

        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoRelatorioPagamento _servicoRelatorioPagamento;

        /// <summary>
        /// Dependencies are stored before the try block, so they are set even if setup fails; any
        /// setup exception is shown through ShowMessageError with true instead of leaving the
        /// constructor.
        /// </summary>
        public RelatorioPagamentoForm(IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            ITodasAsFiliais todasAsFiliais, IServicoDoContrato servicoDoContrato,
            IUsuarioConectado usuarioConectado, IDataDoServidor dataDoServidor,
            IServicoRelatorioPagamento servicoRelatorioPagamento)
        {
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _todasAsFiliais = todasAsFiliais;
            _usuarioConectado = usuarioConectado;
            _servicoDoContrato = servicoDoContrato;
            _dataDoServidor = dataDoServidor;
            _servicoRelatorioPagamento = servicoRelatorioPagamento;

            try
            {
                _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;

                // Example: parameter flag true and MultiplasFiliaisAtivada true gives true; either
                // flag false, or either object null, gives false.
                var parametro = this.Resolve<ITodosOsParametrosGerais>().Obter();
                _exibirSomenteTituloFilialUsuario = parametro != null && parametro.ExibirSomenteTituloFilialUsuario;

                var detalhe = this.Resolve<IDetalhesDaEmpresa>().Obter();
                _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhe != null && detalhe.MultiplasFiliaisAtivada;

                // InitializeComponent must come first, since CarregarDadosAuxiliares and
                // PrepararTela read and fill the editor fields it creates.
                InitializeComponent();
                CarregarDadosAuxiliares();
                PrepararTela();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, true);
            }
        }

        #endregion

        /// <summary>
        /// In restricted mode keeps only branches whose Codigo is among the user's branch codes;
        /// example: branches 1, 2 and 3 with the user linked to 2 give _filiais = [Todas (-1), 2].
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            var filiais = _todasAsFiliais.ObterTodas();

            _filiaisUsuario = new List<FilialUsuario>();

            if (_exibirSomenteTituloFilialUsuario)
            {
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);

                _filiais = filiais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
            }
            else
            {
                _filiais = filiais;
            }

            // In unrestricted mode _filiais is the very list returned by ObterTodas, so this
            // insert happens on that list.
            _filiais.Insert(0, new Filial() { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });

            _dicionarioDeTodosOsContratos = _servicoDoContrato.ObterTodos();
        }

        /// <summary>
        /// Order matters: PrepararListaDeSelecaoDeContrato resets _contratoSelecionadoPrevisao to
        /// an empty contract and SetContratoPadrao then overwrites it with the default; swapping
        /// them would drop the default. PreencherComboDeFilial needs _filiais from
        /// CarregarDadosAuxiliares.
        /// </summary>
        private void PrepararTela()
        {
            PrepararFormulario();
            DefinirFiltrosInicias();
            DefinaEscolhaParceiroDeNegocios();
            DefinirEscolhasParaComoboExibirSituacaoBoleto();
            DefinirEscolhasParaComboEditTipodePagamento();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            PreencherComboDeFilial();
        }

        /// <summary>
        /// Binds ContratoCodigo as int to the contract code editor, ParceiroCodigo as string to the
        /// partner code editor and FilialCodigo as int to the branch combo.
        /// </summary>
        private void PrepararFormulario()
        {
            _formularioFiltroRelatorioPagamento = this.DefinirControlesPara<FiltroRelatorioPagamento>()
                                                    .Para<FiltroRelatorioPagamento, int>(p => p.ContratoCodigo, codigoDoContratoEdit)
                                                    .Para<FiltroRelatorioPagamento, string>(p => p.ParceiroCodigo, codigoParceiroDeNegocioEdit)
                                                    .Para<FiltroRelatorioPagamento, int>(p => p.FilialCodigo, ComboBoxEditFilial);
        }

        /// <summary>
        /// Takes the first contract flagged ContratoPadrao; in restricted mode its CodigoDaFilial
        /// must also be one of the user's branches. With no match the contract editors and
        /// _contratoSelecionadoPrevisao are left as they are.
        /// </summary>
        private void SetContratoPadrao()
        {
            var contratoSelecionado = _exibirSomenteTituloFilialUsuario ?
                _dicionarioDeTodosOsContratos.FirstOrDefault(x => x.ContratoPadrao && _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.CodigoDaFilial)) :
                _dicionarioDeTodosOsContratos.FirstOrDefault(x => x.ContratoPadrao);

            if (contratoSelecionado == null)
                return;

            codigoDoContratoEdit.EditValue = contratoSelecionado.Codigo;
            nomeDoContratoEdit.EditValue = contratoSelecionado.DescricaoComContaEBanco;

            _contratoSelecionadoPrevisao = contratoSelecionado;
        }

        /// <summary>
        /// The code and description editors share one repository and the same callbacks; only the
        /// lookup parameter differs, "Codigo" versus "Descricao".
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            var repositorio = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();

            var codigoListaDeSelecao = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var nomeListaDeSelecao = new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            codigoDoContratoEdit.CriarListaDeSelecaoPara(this, repositorio, codigoListaDeSelecao, AntesDeEditarContrato, AposSelecionarUmContratoParaPrevisao);
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, repositorio, nomeListaDeSelecao, AntesDeEditarContrato, AposSelecionarUmContratoParaPrevisao);

            _contratoSelecionadoPrevisao = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// Runs before a contract lookup opens. In unrestricted mode it adds no condition;
        /// otherwise it sets the user's branch codes on the injected filter object, so that same
        /// instance is changed on every call, and passes it as the only lookup condition.
        /// </summary>
        private void AntesDeEditarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArg)
        {
            try
            {
                if (contratoArg == null)
                    return;

                if (!_exibirSomenteTituloFilialUsuario)
                    return;

                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                var condicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Filtros = new List<object>
                        {
                            _filtraContratoBancarioDePagamentoPorFilial
                        }
                    }
                };

                contratoArg.CondicaoLista = condicaoLista;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Writes the selected code and description into both contract editors, then loads the
        /// contract again through ObterPorCodigo and copies DescricaoComContaEBanco from the
        /// selected item onto the loaded record.
        /// </summary>
        private void AposSelecionarUmContratoParaPrevisao(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;

                _contratoSelecionadoPrevisao = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
                _contratoSelecionadoPrevisao.DescricaoComContaEBanco = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Dates come from the server clock via IDataDoServidor, not the local clock; the range
        /// starts at today and its end is set with LastDayOfMonth on the same date.
        /// </summary>
        private void DefinirFiltrosInicias()
        {
            var dataAtual = _dataDoServidor.DataAgora().Date;
            var dataComUltimoDiaDoMes = dataAtual.Date.LastDayOfMonth();

            dataPagamentoInicioEdit.EditValue = dataAtual;
            dataPagamentoFimEdit.EditValue = dataComUltimoDiaDoMes;
        }

        private void DefinirEscolhasParaComoboExibirSituacaoBoleto()
        {
            var elementos = ObterBoletoSituacaoParaCheckedListBox();

            checkedComboBoxEditSituacaoBoleto.Properties.Items.AddRange(elementos);
        }

        private void DefinirEscolhasParaComboEditTipodePagamento()
        {
            var elementos = ObterTipoDePagamentoParaCheckedListBox();

            checkedComboBoxEditTipoDePagamento.Properties.Items.AddRange(elementos);
        }

        /// <summary>
        /// Each item's Value is the BoletoSituacao cast to int and its text comes from
        /// GetDescription. All nine start checked except AguardandoProcessamentoDoBanco, so by
        /// default that situation is left out of the report filter.
        /// </summary>
        private static DevExpress.XtraEditors.Controls.CheckedListBoxItem[] ObterBoletoSituacaoParaCheckedListBox()
        {
            DevExpress.XtraEditors.Controls.CheckedListBoxItem[] listaDeSelecoesParaExibir =
            {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.SemInformacao, CheckState = CheckState.Checked, Description = BoletoSituacao.SemInformacao.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.AguardandoAprovacao, CheckState = CheckState.Checked, Description = BoletoSituacao.AguardandoAprovacao.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.AguardandoProcessamento, CheckState = CheckState.Checked, Description = BoletoSituacao.AguardandoProcessamento.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.Processado, CheckState = CheckState.Checked, Description = BoletoSituacao.Processado.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.Erro, CheckState = CheckState.Checked, Description = BoletoSituacao.Erro.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.AguardandoProcessamentoDoBanco, CheckState = CheckState.Unchecked, Description = BoletoSituacao.AguardandoProcessamentoDoBanco.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.EnviadoParaOBanco, CheckState = CheckState.Checked, Description = BoletoSituacao.EnviadoParaOBanco.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.Rejeitado, CheckState = CheckState.Checked, Description = BoletoSituacao.Rejeitado.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)BoletoSituacao.Pago, CheckState = CheckState.Checked, Description = BoletoSituacao.Pago.GetDescription(), Enabled = true},
            };

            return listaDeSelecoesParaExibir;
        }

        /// <summary>
        /// All nine payment types start checked; the int values stored here are read back as
        /// TiposDeMeioPagamento in ObterFiltros.
        /// </summary>
        private static DevExpress.XtraEditors.Controls.CheckedListBoxItem[] ObterTipoDePagamentoParaCheckedListBox()
        {
            DevExpress.XtraEditors.Controls.CheckedListBoxItem[] listaDeSelecoesParaExibir =
            {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.TransferenciaCreditoEmConta, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.TransferenciaCreditoEmConta.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.DocCreditoEmConta, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.DocCreditoEmConta.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.Pix, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.Pix.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.Ted, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.Ted.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.Credit, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.Credit.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.DebitoEmConta, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.DebitoEmConta.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.PIXPorChave, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.PIXPorChave.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.PIXPorQRCode, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.PIXPorQRCode.GetDescription(), Enabled = true},
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem(){ Value = (int)TiposDeMeioPagamento.PIXPorDadosBancarios, CheckState = CheckState.Checked, Description = TiposDeMeioPagamento.PIXPorDadosBancarios.GetDescription(), Enabled = true}
            };

            return listaDeSelecoesParaExibir;
        }

        private void DefinaEscolhaParceiroDeNegocios()
        {
            PrepararListaDeSelecaoParceirosFornecedor(codigoParceiroDeNegocioEdit, nomeParceiroDeNegocioEdit);
        }

        /// <summary>
        /// The parameters share the names of the form fields passed in, so the lambdas write to
        /// those same editors. Choosing a partner in either editor fills both the code and the
        /// RazaoSocial name.
        /// </summary>
        private void PrepararListaDeSelecaoParceirosFornecedor(EditTextButton codigoParceiroDeNegocioEdit, EditTextButton nomeParceiroDeNegocioEdit)
        {
            var repositorio = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            var codigoListaDeSelecao = new ListaDeSelecaoParametroParceiro("Codigo");
            var nomeListaDeSelecao = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            codigoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, repositorio, codigoListaDeSelecao, AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    codigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    nomeParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });

            nomeParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, repositorio, nomeListaDeSelecao, AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    codigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    nomeParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });
        }

        /// <summary>
        /// Limits the partner lookup to CodigoDoTipoDeParceiro equal to the code a Parceiro gets
        /// for TipoDeParceiro.FornecedorParceiro; a temporary Parceiro is built so the code comes
        /// from Parceiro itself rather than a literal here.
        /// </summary>
        private void AntesDeSelecionarUmParceiroFornecedor(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.EhIgualA,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = new Parceiro{ TipoDeParceiro = TipoDeParceiro.FornecedorParceiro}.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Fills the combo from _filiais and selects the "Todas as filiais" sentinel -1.
        /// </summary>
        private void PreencherComboDeFilial()
        {
            ExtensoesFiliais.PreencherComboDeFilial(ComboBoxEditFilial, _filiais);
            ComboBoxEditFilial.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
        }

        /// <summary>
        /// Clears dates, contract, partner and both checked combos, and puts the branch back to
        /// "Todas as filiais". With both dates cleared, Gerar refuses to run until a date is
        /// entered again.
        /// </summary>
        private void limparPrevisaoButton_Click(object sender, EventArgs e)
        {
            try
            {
                dataPagamentoInicioEdit.EditValue = null;
                dataPagamentoFimEdit.EditValue = null;
                codigoDoContratoEdit.EditValue = null;
                nomeDoContratoEdit.EditValue = null;
                codigoParceiroDeNegocioEdit.EditValue = null;
                nomeParceiroDeNegocioEdit.EditValue = null;
                checkedComboBoxEditSituacaoBoleto.EditValue = null;
                checkedComboBoxEditSituacaoBoleto.RefreshEditValue();
                checkedComboBoxEditTipoDePagamento.EditValue = null;
                checkedComboBoxEditTipoDePagamento.RefreshEditValue();
                ComboBoxEditFilial.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);

                _contratoSelecionadoPrevisao = new ContratoBancarioDePagamento();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Flow: build the filter, require at least one date (one of the two is enough), get the
        /// PDF stream from the service, ask for a file name, write the file, open it with its shell
        /// association, and close the form. Cancelling the dialog drops the generated report and
        /// keeps the form open. Errors, including the missing-date one, are shown as messages.
        /// </summary>
        private void GerarRelatorioButton_Click(object sender, EventArgs e)
        {
            try
            {
                var filtros = ObterFiltros();

                if (!filtros.DataPagamentoInicio.HasValue && !filtros.DataPagamentoTermino.HasValue)
                {
                    throw new Exception("Nenhuma data selecionada");
                }

                Cursor.Current = Cursors.Default;

                MemoryStream steamPdf = _servicoRelatorioPagamento.ObterRelatorioPdf(filtros);

                // The suggested file name uses the local clock, day-month-year then
                // hour-minute-second, not the server date used for the filters.
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "Arquivos Pdf (*.pdf)|*.pdf|Todos os arquivos (*.*)|*.*",
                    FileName = $"Relatorio_De_Pagamento_{DateTime.Today:ddMMyyyy}_{DateTime.Now:HHmmss}.pdf",
                    RestoreDirectory = true
                };

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string fileNameParaSalvar = saveFileDialog.FileName;

                Stream stream = File.Create(fileNameParaSalvar);

                // MemoryStream.WriteTo writes the whole buffer whatever the stream's current
                // Position is.
                steamPdf.WriteTo(stream);
                stream.Flush();
                stream.Close();

                Process.Start(new ProcessStartInfo(fileNameParaSalvar) { CreateNoWindow = false, UseShellExecute = true });

                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Both dates pass through ObterNullIfDateMin; the HasValue check in
        /// GerarRelatorioButton_Click reads the results.
        /// </summary>
        private FiltroRelatorioPagamento ObterFiltros()
        {
            var filtros = new FiltroRelatorioPagamento
            {
                DataPagamentoInicio = dataPagamentoInicioEdit.DateTime.ObterNullIfDateMin(),
                DataPagamentoTermino = dataPagamentoFimEdit.DateTime.ObterNullIfDateMin()
            };

            // An empty contract code becomes 0 before PreencherPropriedades, so the property bound
            // as int receives a number; the 0 also shows in the editor afterwards.
            if (string.IsNullOrEmpty(codigoDoContratoEdit.EditValue?.ToString()))
            {
                codigoDoContratoEdit.EditValue = 0;
            }

            _formularioFiltroRelatorioPagamento.PreencherPropriedades(filtros);

            // GetCheckedValues is cast to List<object> and each value unboxed to int; only checked
            // items are kept, so with none checked Situacao is an empty list.
            List<int> codigosSituacaoEscolhidos = ((List<object>)checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues()).Cast<int>().ToList();
            filtros.Situacao = codigosSituacaoEscolhidos;

            var tipoDePagamentoEscolhido = ((List<object>)checkedComboBoxEditTipoDePagamento.Properties.GetItems().GetCheckedValues()).Cast<TiposDeMeioPagamento>().ToList();
            filtros.MeioDePagamento = tipoDePagamentoEscolhido;

            return filtros;
        }

        /// <summary>
        /// This "OK" button closes through ConfirmAndClose when the form is in fm_EDIT_MODE and
        /// with a plain Close otherwise.
        /// </summary>
        private void CancelarRelatorioButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.FormMode == Obberel.UI.BoFormMode.fm_EDIT_MODE)
                {
                    this.ConfirmAndClose();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
    }
}
