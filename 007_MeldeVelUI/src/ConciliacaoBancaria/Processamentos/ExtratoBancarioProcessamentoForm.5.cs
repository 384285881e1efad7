using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System;
using static MeldeVel.UI.Comum.ComponentesVisuais.Cores.ComponenteVisualCorUtil;
using MeldeVel.UI.Comum.ComponentesVisuais.GridsPadroes;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.Comum.ModulosDoSistema;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.Sap.BindingObject;
using MeldeVel.Dominio.Sap.BindingObject.IExecute;
using MeldeVel.Dominio.Sap.BindingObject.IExecute.Processamento;
using MeldeVel.Dominio.Sap.Lote;
using MeldeVel.Infra.Arquivos.ARQNAT;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.MultiRemessa;
using MeldeVel.UI.Comum.ComponentesVisuais.GridsPadroes.Compare;
using MeldeVel.UI.Comum.ComponentesVisuais.GridsPadroes.PersonalizadosMeldeVel;
using System.Windows.Forms;
using MeldeVel.Dominio.ConciliacaoBancaria.ParResult;
using MeldeVel.Dominio.ConciliacaoBancaria.Posicao;
using MeldeVel.Dominio.Regras.Recorrencias;
using MeldeVel.Infra.Arquivos;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using MeldeVel.UI.ConciliacaoBancaria.Conciliados;
using MeldeVel.UI.ConciliacaoBancaria.Posicoes;
using MeldeVel.UI.ConciliacaoBancaria.Visualizacao;
using MeldeVel.UI.Regras.Recorrencias;
using Obberel.UI.ConfigurarDevExpress;
using MeldeVel.Infra.Arquivos.DTO;
using MeldeVel.UI.Comum.ComponentesVisuais.Extratos;
using MeldeVel.Dominio.ConciliacaoBancaria.Extrato;
using MeldeVel.UI.Comum.ComponentesVisuais;
using MeldeVel.UI.Comum.ComponentesVisuais.Extratos.Configuracoes;
using MeldeVel.UI.Comum.ErrosGerados;
using MeldeVel.Infra.Arquivos.ServicosDeProcessamentoDeExtrato;
using MeldeVel.UI.Visualizacao.ValidarPastas;
using MeldeVel.UI.ConciliacaoBancaria.ConfiguracoesDeFormasDePagamentoPorBanco;
using MeldeVel.Dominio.ConciliacaoBancaria.FormaPagamentoPorBancoConta;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic.Extensoes;
using System.ComponentModel.Extensoes;
using MeldeVel.Infra.Conciliacao.Arquivos.Exportacao;
using MeldeVel.Dominio.ConciliacaoBancaria.FormaPagamentoEspecial;
using MeldeVel.Dominio.ConciliacaoBancaria.Classificacao;
using MeldeVel.UI.ConciliacaoBancaria.Classificacao;
using Obberel.UI.GreenDictionary;
using Obberel.UI.GreenDictionary.TemplateDtoHelpers;
using MeldeVel.UI.Comum.ComponentesVisuais.Grids.Extensoes;
using MeldeVel.Dominio.Comum.Configuracoes;
using MeldeVel.UI.Comum.ListaDeSelecao;
using MeldeVel.Infra.Tipos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.NLP;
using MeldeVel.UI.Comum.BarrasDeProgesso.Extensoes;

namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
    {
        private void btnDesfazer_Click(object sender, EventArgs e)
        {
            // When validation fails the method returns before any progress worker is created, so
            // nothing is undone.
            if (!ValidarDesfazerProcessamento())
            {
                return;
            }

            // Creates the progress worker with the message and the progress and completion
            // handlers; the out values expose the process and the worker whose DoWork runs the
            // undo.
            backgRoundWorker1 = this.InicializarProgress("Desfazendo conciliação...", backgRoundWorker1_ProgressChanged, backgRoundWorker1_RunWorkerCompleted, out var process, out var processReturnBackGround);

            Exception excessao = null;
            // The selection is copied to a list here, on the UI thread, so the background work
            // uses a fixed snapshot and does not read the grid while it runs.
            var extratoProcessamentoSelecionados = PopulaGridProcessamento.GetSelecionados().ToList();

            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // Each (position, total, message) report from the service is forwarded to the
                    // progress bar, so progress follows the service's own count of entries.
                    _servicoDeProcessamentoDeExtrato.DesfazerReconciliacao(extratoProcessamentoSelecionados, (posicao, total, msg) => processReturnBackGround.StepProgress(posicao, total, msg));
                    this.ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception val)
                {
                    // The exception is kept in a variable captured by the closure instead of being
                    // rethrown from the worker thread.
                    excessao = val;
                }
            };
        }

        private void viewProcessamento_FocusedRowChanged(object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Each focus change rebuilds the lines grid from the newly focused statement
                // entry.
                PreencheGridExtratoProcessamentoLinha(viewProcessamento, viewProcessamentoLinhas);
            }
            catch (Exception ex)
            {
                // Errors are shown here so a failure to load the lines does not escape the grid
                // event handler.
                ShowMessageError(ex, false);
            }
        }
    }
}
