/*
 * Shows the company's branches in a checkbox grid and returns the checked ones as EmpresaLocal
 * entries. The constructor resolves its services, defines the grid columns, loads the rows and
 * then calls UpdateFormMode. Checking rows renames the button to "Importar". Clicking it converts
 * the checked rows, stores them in EmpresasLocais and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;


namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocalImportacaoFilial : Obberel.UI.Form
    {
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Set only by cmdOk_Click. It is an empty list when the dialog closes with OK and no row
        /// is checked.
        /// </summary>
        public List<EmpresaLocal> EmpresasLocais { get; set; }

        public FormEmpresaLocalImportacaoFilial()
        {
            InitializeComponent();

            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();

            // Columns are defined here, before PreencherControles binds the data, so that
            // BestFitColumns sizes columns that already exist.
            PrepararTela();

            PreencherControles();

            UpdateFormMode(cmdOk);
        }

        private void PrepararTela()
        {
            FormatarGrid();
        }

        private void PreencherControles()
        {
            var detalhesDaEmpresa = _detalhesDaEmpresa.Obter(null);

            var filiais = new List<Filial>();

            // With multiple branches off, the company itself is shown as one row. Codigo -1 marks
            // it so that the conversion below can tell it apart from a real branch.
            if (!detalhesDaEmpresa.MultiplasFiliaisAtivada)
            {
                var filial = detalhesDaEmpresa.ConvertEmpresaEmFilial();
                filial.Codigo = -1;
                filiais.Add(filial);
            }
            else
                filiais = _todasAsFiliais.ObterTodas(null).Where(f => f.Ativa).ToList();

            grdFilial.DataSource = filiais;
            viewFilial.BestFitColumns();
        }

        private void FormatarGrid()
        {
            viewFilial
                .DefinirColunasCom<Filial>()
                .IncluirCampo<Filial, int>(c => c.Codigo, "Código", false)
                .IncluirCampo<Filial, string>(c => c.Cnpj, "CNPJ", false)
                .IncluirCampo<Filial, string>(c => c.AliasName, "Alias da Filial", false)
                .IncluirCampo<Filial, string>(c => c.NomeDaFilial, "Nome", false)
                .IncluirCampo<Filial, string>(c => c.NomeDaEmpresa, "Nome da Empresa", false)
                .IncluirCampo<Filial, string>(c => c.Cidade, "Município", false);

            viewFilial.MultiSelecaoComCheckoBox();


            viewFilial.SelectionChanged += (s, e) =>
            {
                var selecionado = viewFilial.GetSelectedRows();

                // GetSelectedRows returns the checked rows, so the caption reads "Importar" while
                // at least one row is checked.
                cmdOk.Text = selecionado.Any() ? "Importar" : "Ok";
            };
        }

        #region Eventos
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing checked this still closes with OK and an empty list.
                EmpresasLocais = ConverteFilialSelecionadaEmEmpresaLocal();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open and EmpresasLocais keeps its earlier value.
                ShowMessageError(ex);
            }
        }

        private List<EmpresaLocal> ConverteFilialSelecionadaEmEmpresaLocal()
        {
            var empresas = new List<EmpresaLocal>();
            var filiaisSelecionadas = viewFilial.GetRowsSelected<Filial>();
            if (filiaisSelecionadas.Any())
            {
                filiaisSelecionadas.ForEach(f =>
                {
                    // The -1 marker maps to Codigo 1 with CodigoDaFilial 0. A real branch uses its
                    // own code for both, so branch 7 gives 7 and 7.
                    var codigo = f.Codigo == -1 ? decimal.One.To<int>() : f.Codigo;
                    var codigoDaFilial = f.Codigo == -1 ? decimal.Zero.To<int>() : f.Codigo;

                    var empresaLocal = new EmpresaLocal
                    {
                        Codigo = codigo,
                        NomeDaEmpresa = f.NomeDaEmpresa,
                        CodigoDaFilial = codigoDaFilial,
                        BancoDeDados = _empresaLocalLogada.BancoDeDados
                    };
                    empresas.Add(empresaLocal);
                });


            }
            return empresas;
        }
        #endregion
    }
}
