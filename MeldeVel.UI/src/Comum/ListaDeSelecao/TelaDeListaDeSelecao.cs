/*
 * Selection dialog over a list of T. The constructor stores the data source, parameters, initial
 * search text, preloaded rows, filter conditions and database name. It then builds grid columns
 * from the configured column definitions and fills the grid, either with the preloaded rows or by
 * querying the source. The search column lives in _colunaSelecionada: it starts from
 * CampoPadraoPesquisa, cell clicks and column moves update it, and pressing Enter in the search
 * box queries again on that column. Selecting a row, by button or double-click, stores it in
 * ObjetoSelecionado and closes with OK, while Fechar closes with Abort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.Comum.ListaDeSelecao
{
    public partial class TelaDeListaDeSelecao<T> : Obberel.UI.Form
    {
        /// <summary>
        /// Source queried by ObterPor; when null, the form only wires its events and shows no data.
        /// </summary>
        private readonly ITodasListaDeSelecao<T> _listaDeSelecao;
        private readonly IListaDeSelecaoParametro _listaDeSelecaoParametros;
        private readonly string _listaDeSelecaoValorPesquisa;
        /// <summary>
        /// Rows supplied by the caller; a non-empty list is shown as is and skips the first query.
        /// </summary>
        private readonly List<T> _listaDeSelecaoRepositorioBanco;
        private readonly List<CondicaoListaDeSelecao> _listaDeSelecaoCondicaoLista;
        private readonly string _listaDeSelecaoBancoDeDados;
        /// <summary>
        /// Field name used as the search column; updated by cell clicks and column moves.
        /// </summary>
        private string _colunaSelecionada;

        /// <summary>
        /// Rows currently bound to the grid, replaced on every search.
        /// </summary>
        private List<T> _listaDeRepositorioDeSelecao;

        public TelaDeListaDeSelecao(ITodasListaDeSelecao<T> listaDeSelecao,
                                    IListaDeSelecaoParametro listaDeSelecaoParametros,
                                    string listaDeSelecaoValorPesquisa,
                                    List<T> listaDeSelecaoRepositorioBanco,
                                    List<CondicaoListaDeSelecao> listaDeSelecaoCondicaoLista,
                                    string listaDeSelecaoBancoDeDados)
        {
            _listaDeSelecao = listaDeSelecao;
            _listaDeSelecaoParametros = listaDeSelecaoParametros;
            _listaDeSelecaoValorPesquisa = listaDeSelecaoValorPesquisa;
            _listaDeSelecaoRepositorioBanco = listaDeSelecaoRepositorioBanco;
            _listaDeSelecaoCondicaoLista = listaDeSelecaoCondicaoLista;
            _listaDeSelecaoBancoDeDados = listaDeSelecaoBancoDeDados;
            // When listaDeSelecaoParametros is null, this line throws before the form is built.
            _colunaSelecionada = listaDeSelecaoParametros.CampoPadraoPesquisa?.Trim();

            InitializeComponent();
            PrepararFormulario();
        }

        public T ObjetoSelecionado { get; set; }

        private void PrepararFormulario()
        {
            btnSelecionar.Click += AoClicarEmSelecionar;
            btnFechar.Click += AoClicarEmFechar;
            procurarEdit.KeyDown += ProcurarEdit_KeyDown;
            ViewLista.DoubleClick += ViewLista_DoubleClick;
            ViewLista.ColumnPositionChanged += ViewListaOnColumnPositionChanged;

            // Handlers are wired before this check, so the buttons still work on an empty form.
            if (_listaDeSelecao == null) return;
            Text = _listaDeSelecaoParametros.NomeDaTela;

            _colunaSelecionada = _listaDeSelecaoParametros.CampoPadraoPesquisa?.Trim();

            FormatarGridView();

            procurarEdit.EditValue = _listaDeSelecaoValorPesquisa;

            // With an empty preloaded list, the rows come from a query on the initial search text.
            if (!_listaDeSelecaoRepositorioBanco.Any())
            {
                PreencherListaDeRepositorioPorPesquisaDeCampo(_listaDeSelecaoValorPesquisa);
            }
            else
            {
                _listaDeRepositorioDeSelecao = _listaDeSelecaoRepositorioBanco;
            }
            PreencherGridComBaseNaListaDoRepositorio();
        }
  
        private void ViewListaOnColumnPositionChanged(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a GridColumn raises InvalidCastException, which is shown as
                // an error.
                _colunaSelecionada = (((GridColumn)sender)).FieldName;
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void FormatarGridView()
        {
            ViewLista.Columns.Clear();

            // Property names come from the runtime type of the instance Resolve<T>() returns.
            var objetoT = this.Resolve<T>().GetType().GetProperties().Select(x => x.Name).ToList();

            var listaDeColunasNaoEncontradas = new List<string>();

            ExcessaoSeAsColunasNaoForamPreenchidasNosParametros();
            foreach (var campo in _listaDeSelecaoParametros.Colunas)
            {
                // The match is exact and case-sensitive against the property names of T.
                var colunaT = objetoT.FirstOrDefault(p => p == campo.Name);

                if (colunaT == null)
                {
                    // Unknown names are collected rather than thrown at once, so valid columns are
                    // still added and a single error lists every missing name, e.g. "Colunas
                    // [Foo;Bar] não encontradas".
                    listaDeColunasNaoEncontradas.Add(campo.Name);
                    continue;
                }

                var coluna = new GridColumn
                {
                    FieldName = campo.Name,
                    Name = campo.Name,
                    Visible = campo.IsVisible,
                    Caption = campo.Description
                };
                coluna.OptionsColumn.ReadOnly = false;
                // Size becomes the pixel width; the short Para overload leaves it 0.
                coluna.Width = campo.Size;
                ViewLista.Columns.Add(coluna);
            }

            ViewLista.RowCellClick += ViewLista_RowCellClick;

            ViewLista.ImprimirNumeroDeLinhas();
            // Runs after the columns are added, so the exception reaches the constructor with the
            // grid partly built.
            ExcessaoSeColunasNaoExisteEmT(listaDeColunasNaoEncontradas);
        }

        private void ViewLista_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                _colunaSelecionada = e.Column.FieldName;
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
            
        }

        private void ExcessaoSeColunasNaoExisteEmT(List<string> listaDeColunasNaoEncontradas)
        {
            if (!listaDeColunasNaoEncontradas.Any()) return;

            var colunasNaoEncontradas = string.Join(";", listaDeColunasNaoEncontradas.Select(x => x));
            throw new Exception($"Colunas [{colunasNaoEncontradas}] não encontradas no objeto[{typeof(T).Name}]");
        }

        private void ExcessaoSeAsColunasNaoForamPreenchidasNosParametros()
        {
            if (_listaDeSelecaoParametros.Colunas.Any()) return;
            throw new Exception("As colunas não foram preenchidas para o objeto [" + _listaDeSelecaoParametros.GetType().Name + "]");

        }

        private void ProcurarEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter triggers a new query.
                if (e.KeyCode != Keys.Enter) return;

                // The typed text is the search value; the column comes from
                // ObterColunaSelecionada.
                var colunaSelecionada = procurarEdit.EditValue.ToString();

                PreencherListaDeRepositorioPorPesquisaDeCampo(colunaSelecionada);
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void ViewLista_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Routes the double-click through AoClicarEmSelecionar so both paths set
                // ObjetoSelecionado and DialogResult the same way.
                btnSelecionar.PerformClick();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void PreencherGridComBaseNaListaDoRepositorio()
        {
            try
            {
                // Clearing first makes the grid rebind even when the same list instance is
                // assigned again.
                ViewLista.GridControl.DataSource = null;
                ViewLista.GridControl.DataSource = _listaDeRepositorioDeSelecao;
                ViewLista.BestFitColumns();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }
  
        private string ObterColunaSelecionada()
        {
            // Without a stored column, the first visible column's field name is used; with no
            // visible columns the result is an empty string.
            if (!string.IsNullOrEmpty(_colunaSelecionada)) return _colunaSelecionada;

            var orderedColumns = ViewLista.VisibleColumns.GetEnumerator();
            var coluna = string.Empty;

            while (orderedColumns.MoveNext() && string.IsNullOrEmpty(coluna))
            {
                var view = (GridColumn)orderedColumns.Current;
                if (view != null && view.Visible) coluna = view.FieldName;
            }

            return coluna;
        }

        private void AoClicarEmFechar(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void PreencherListaDeRepositorioPorPesquisaDeCampo(string valorParaPesquisa)
        {
            try
            {
                var colunaParaPesquisa = ObterColunaSelecionada();
                // The result replaces the bound rows; a failure is shown as an error and leaves
                // the previous rows in place.
                _listaDeRepositorioDeSelecao = _listaDeSelecao.ObterPor(colunaParaPesquisa, valorParaPesquisa,
                    _listaDeSelecaoCondicaoLista, _listaDeSelecaoBancoDeDados);

                PreencherGridComBaseNaListaDoRepositorio();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private T ObterLinhaSeleconada()
        {
            var view = ViewLista;
            var linhasSelecinadas = view.GetSelectedRows();
            // With nothing selected, FirstOrDefault yields handle 0, so the first row is returned.
            var linhaSelecionada = (T)view.GetRow(linhasSelecinadas.FirstOrDefault());

            return linhaSelecionada != null ? linhaSelecionada : default(T);
        }

        private void AoClicarEmSelecionar(object sender, EventArgs e)
        {
            try
            {
                // ObjetoSelecionado is set before the form closes, so the caller can read it after
                // the dialog returns OK.
                ObjetoSelecionado = ObterLinhaSeleconada();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }
    }
}
