/*
 * Edits the API parameters of a bank-statement configuration in a grid. The constructor looks up
 * the API matching the configuration's VersaoApi and adds any of that API's parameters the
 * configuration lacks. It then binds the configuration's parameter list to the grid with editable
 * Nome and Valor columns. Ok writes the grid's rows back to the configuration and closes with an
 * OK result, while Cancel closes with a Cancel result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoParametrosApiForm : Form
    {
        /// <summary>
        /// The configuration passed in by the caller; its ParametrosApi list is changed in place,
        /// both by the merge and by grid edits.
        /// </summary>
        private readonly ExtratoConfiguracao _extratoConfiguracao;
        
        public ExtratoConfiguracaoParametrosApiForm(ExtratoConfiguracao extratoConfiguracao, IServicoApiDeExtratoBancarioOnline servicoApiDeExtratoBancarioOnline)
        {
            InitializeComponent();
            _extratoConfiguracao = extratoConfiguracao;
            var api = servicoApiDeExtratoBancarioOnline.ObterPor(_extratoConfiguracao.VersaoApi);
            api.ParametrosApi.ForEach(p =>
            {
                // Parameters match on exact Nome, and an existing entry keeps its stored Valor.
                // For example, if the API has A and B and the configuration has only A, just B is
                // added, with the API's Valor.
                var parametroExistente =
                    _extratoConfiguracao.ParametrosApi.FirstOrDefault(x => x.Nome == p.Nome);
                if (parametroExistente == null)
                {
                    var parametroDeApi = new ExtratoConfiguracaoParametroApi
                    {
                        IdDaCategoria = _extratoConfiguracao.Id, Nome = p.Nome, Valor = p.Valor
                    };
                    _extratoConfiguracao.ParametrosApi.Add(parametroDeApi);
                }
            });
            
            // Runs after the merge so the grid also shows the parameters just added.
            PreparaTela();
        }
        
        private void PreparaTela()
        {
            FormatarControles();
            PreencherControles();
        }

        private void PreencherControles()
        {
            try
            {
                // Suspends grid repaints while rebinding; the finally block resumes them even if
                // binding throws.
                viewParametroAPI.BeginDataUpdate(); viewParametroAPI.BeginUpdate();

                dataGridParametroAPI.DataSource = null;
                // A BindingList built over an existing list wraps it, so rows edited, added or
                // deleted in the grid go straight into the configuration's list.
                dataGridParametroAPI.DataSource = new BindingList<ExtratoConfiguracaoParametroApi>(_extratoConfiguracao.ParametrosApi);
                viewParametroAPI.RefreshData();
                viewParametroAPI.BestFitColumns();
                dataGridParametroAPI.RefreshDataSource();
            }
            finally
            {
                viewParametroAPI.EndDataUpdate(); viewParametroAPI.EndUpdate();
            }

        }

        private void FormatarControles()
        {
            FormataGrid();
        }
        
        private void FormataGrid()
        {
            // Defines the Nome and Valor columns, both editable, and adds a context menu for
            // deleting rows.
            viewParametroAPI.DefinirColunasCom<ContratoBancarioDePagamentoParametroApi>()
                .IncluirCampo<ContratoBancarioDePagamentoParametroApi, string>(c => c.Nome, "Nome")
                .PermitirEdicao<ContratoBancarioDePagamentoParametroApi>()
                .IncluirCampo<ContratoBancarioDePagamentoParametroApi, string>(c => c.Valor, "Valor")
                .PermitirEdicao<ContratoBancarioDePagamentoParametroApi>();
                    
            viewParametroAPI.IncluirMenuDeExclusao();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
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
                // Replaces ParametrosApi with a new List holding the grid's current rows.
                _extratoConfiguracao.ParametrosApi = ObterParametrosApi();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private List<ExtratoConfiguracaoParametroApi> ObterParametrosApi()
        {
            var lista = dataGridParametroAPI.DataSource as BindingList<ExtratoConfiguracaoParametroApi>;
            // If the data source is missing or of another type, the configuration ends up with no
            // parameters.
            return lista == null ? new List<ExtratoConfiguracaoParametroApi>() : lista.ToList();
        }
    }
}
