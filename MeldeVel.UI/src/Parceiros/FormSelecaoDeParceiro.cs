/*
 * Lets the user search business partners and pick several of them from a grid with checkboxes. The
 * constructor resolves the selection-list service, defines the grid columns and runs a first
 * search with an empty value. Pressing Enter in the search box searches again on the field in
 * _colunaSelecionada, which changes whenever a grid column is moved. Each search keeps only the
 * partners that the origin passed to the constructor allows. Ok copies the checked rows into the
 * public Parceiros list and closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Parceiros
{
    public partial class FormSelecaoDeParceiro : Form
    {
        #region Dependencias

        /// <summary>
        /// Resolved in CarregarDadosAuxiliares; PreencherListaDeRepositorioPorPesquisaDeCampo
        /// queries it on every search.
        /// </summary>
        private ITodasListaDeSelecao<Parceiro> _listaDeSelecao;
        private IFiltroParceiroPorLimitarLinha _filtroParceiroPorLimitarLinha;

        #endregion

        #region Fields

        /// <summary>
        /// Result of the last search after the origin filter; each search replaces it and it
        /// becomes the grid's data source.
        /// </summary>
        private List<Parceiro> _listaDeRepositorioDeSelecao;
        private List<CondicaoListaDeSelecao> _listaDeSelecaoCondicaoLista;
        /// <summary>
        /// Field name the search runs on; FormatarGrid sets it to the first visible column and
        /// moving a column replaces it.
        /// </summary>
        private string _colunaSelecionada;
        /// <summary>
        /// Decides which filter a search applies and whether the Ok button can read "Consultar".
        /// </summary>
        private readonly FormularioOrigemEnum _origemEnum;

        #endregion

        #region Construtor

        /// <summary>
        /// Filled only when Ok is clicked; callers read it after ShowDialog returns OK.
        /// </summary>
        public readonly List<Parceiro> Parceiros = new List<Parceiro>();

        /// <summary>
        /// InitializeComponent must run first because the later steps use the controls, and the
        /// services must be resolved before PrepararTela runs the first search.
        /// </summary>
        public FormSelecaoDeParceiro(FormularioOrigemEnum origemEnum = FormularioOrigemEnum.NaoInformado)
        {
            InitializeComponent();
            _origemEnum = origemEnum;
            CarregarDadosAuxiliares();
            PrepararTela();
            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }

        private void CarregarDadosAuxiliares()
        {
            _listaDeSelecao = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            _filtroParceiroPorLimitarLinha = this.Resolve<IFiltroParceiroPorLimitarLinha>();
            _listaDeSelecaoCondicaoLista = new List<CondicaoListaDeSelecao>();
        }

        /// <summary>
        /// FormatarGrid must come before the search, because it defines the columns and sets the
        /// search column that the search reads.
        /// </summary>
        private void PrepararTela()
        {
            AssinarEventos();
            FormatarGrid();
            PreencherListaDeRepositorioPorPesquisaDeCampo();
        }

        #endregion

        #region Eventos

        private void AssinarEventos()
        {
            procurarEdit.KeyDown += ProcurarEdit_KeyDown;
            viewParceiro.ColumnPositionChanged += ViewParceiroOnColumnPositionChanged;
        }

        #endregion

        #region Grid

        private void FormatarGrid()
        {
            try
            {
                viewParceiro
                   .DefinirColunasCom<Parceiro>()
                   .IncluirCampo(c => c.Codigo, "Código")
                   .IncluirCampo(c => c.RazaoSocial, "Razão Social")
                   .IncluirCampo(c => c.NomeFantasia, "Nome Fantasia")
                   .IncluirCampo(c => c.CpfCnpj, "CPF/CNPJ")
                   .IncluirCampo(c => c.EstadoUf, "UF");

                viewParceiro.GridControl.DataSource = new List<Parceiro>();

                viewParceiro.BestFitColumns();
                _colunaSelecionada = viewParceiro.VisibleColumns[0].FieldName;
                viewParceiro.MultiSelecaoComCheckoBox();
                // The caption shows "Consultar" only for the SerasaScore origin with at least one
                // row checked: with 2 rows checked it reads "Consultar", with 0 it goes back to
                // "Ok", and any other origin always shows "Ok".
                viewParceiro.SelectionChanged += delegate
                {
                    var rows = viewParceiro.GetSelectedRows();
                    cmdOk.Text = _origemEnum == FormularioOrigemEnum.SerasaScore && rows.Any() ? "Consultar" : "Ok";
                };
            }
            catch (Exception ex)
            {
                // A failure while building the grid goes to the status bar, so the form still
                // opens.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        #endregion

        #region Ok

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherParceiro();
                // DialogResult is set before Close so that ShowDialog returns OK; if
                // PreencherParceiro throws, the form stays open and shows the error.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherParceiro()
        {
            var parceirosSelecionados = viewParceiro.GetRowsSelected<Parceiro>();

            Parceiros.AddRange(parceirosSelecionados);
        }

        #endregion

        #region Procurar

        private void PreencherListaDeRepositorioPorPesquisaDeCampo(string valorParaPesquisa = null)
        {
            try
            {
                // If no search column is set, the second visible column is used instead.
                if (string.IsNullOrEmpty(_colunaSelecionada))
                {
                    _colunaSelecionada = viewParceiro.VisibleColumns[1].FieldName;
                }

                // A null value becomes an empty string, so the first search runs with an empty
                // search value.
                valorParaPesquisa = string.IsNullOrEmpty(valorParaPesquisa) ? string.Empty : valorParaPesquisa;


                // This temporary partner only supplies the type code for ClienteFornecedor, and
                // the condition below limits the query to partners with that code.
                var parceiro = new Parceiro
                {
                    TipoDeParceiro = TipoDeParceiro.ClienteFornecedor
                };

                _listaDeSelecaoCondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = parceiro.CodigoDoTipoDeParceiro,
                    }
                };

                var listaParceirosPorPesquisa = _listaDeSelecao.ObterPor(_colunaSelecionada, valorParaPesquisa,
                   _listaDeSelecaoCondicaoLista).ToList();

                // For SerasaScore only active partners are kept; RemessaDadosFiscais also requires
                // ClienteFornecedor, a valid CPF/CNPJ, data not yet sent and
                // ValidaParceiroParaDadosCadastrais returning false; any other origin keeps the
                // whole result.
                switch (_origemEnum)
                {
                    case FormularioOrigemEnum.SerasaScore:
                        _listaDeRepositorioDeSelecao = listaParceirosPorPesquisa.Where(x => x.Ativo).ToList();
                        break;
                    case FormularioOrigemEnum.RemessaDadosFiscais:
                        _listaDeRepositorioDeSelecao = listaParceirosPorPesquisa.Where(x => x.Ativo && 
                            x.TipoDeParceiro == TipoDeParceiro.ClienteFornecedor && 
                            x.CpfCnpj.ValidarCpfCnpj() && 
                            x.DadosCadastraisEnviados == false && 
                            !x.ValidaParceiroParaDadosCadastrais()).ToList();
                        break;
                    default:
                        _listaDeRepositorioDeSelecao = listaParceirosPorPesquisa;
                        break;
                }

                PreencherGridComBaseNaListaDoRepositorio();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void ProcurarEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != System.Windows.Forms.Keys.Enter) return;

                // If EditValue is null, ToString throws and the catch below shows the error
                // instead of searching.
                var valorCampo = procurarEdit.EditValue.ToString();

                PreencherListaDeRepositorioPorPesquisaDeCampo(valorCampo);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void ViewParceiroOnColumnPositionChanged(object sender, EventArgs e)
        {
            try
            {
                // The moved column's field becomes the field that the next Enter search runs on.
                _colunaSelecionada = ((GridColumn)sender).FieldName;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherGridComBaseNaListaDoRepositorio()
        {
            try
            {
                // The grid source is cleared before the new list is bound, and the columns are
                // then fitted to the new rows.
                viewParceiro.GridControl.DataSource = null;
                viewParceiro.GridControl.DataSource = _listaDeRepositorioDeSelecao;
                viewParceiro.BestFitColumns();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        #endregion
    }

    /// <summary>
    /// Wraps FormularioOrigemEnum in the generic enumerator base and adds no members of its own.
    /// </summary>
    public class FormularioOrigem: BaseParaEnumerador<FormularioOrigemEnum>
    {
    }
}
