/*
 * Handles installment selection in the payment administration grid and links payments to DDA
 * records on a background worker. A mouse-down handler on the installments grid decides, from the
 * current selection and the clicked cell, whether to cancel the selection event. The DDA linking
 * runs two DoWork handlers in sequence; they share the captured list of open DDAs and a progress
 * message on a fixed 20-step scale.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos;
using MeldeVel.UI.Comum;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Pagamentos.Parcelas;
using MeldeVel.UI.Properties;
using Obberel.DI;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes;

public partial class AdministracaoPagamentoForm : Obberel.UI.Form
{
    /// <summary>
    /// Enables editing for the installments grid column whose field name is given; the column must
    /// exist in the view.
    /// </summary>
    private void PermitirEdicaoDasCeluas(string coluna)
    {
        gridViewDeParcelas.Columns[coluna].PermitirEdicao();
    }
    /// <summary>
    /// Only acts when installment selection is not allowed; otherwise it returns at once. Errors
    /// are shown on the status bar and are not rethrown.
    /// </summary>
    private void GridViewDeParcelas_MouseDown(object s, MouseEventArgs e)
    {
        try
        {
            if (_permitirSelecionarParcelas)
                return;

            if (s is not GridView gridView)
                return;

            var totalDeLinhasSelecionadas = gridView.GetSelectedRows().Length;
            GridHitInfo info = gridView.CalcHitInfo(e.X, e.Y);

            // The selection event is cancelled when VerificarSeForamSelecionasTodasAslinhas
            // reports true for the current selected count and clicked row, or when the click lands
            // on the grid's checkbox selector column.
            if (VerificarSeForamSelecionasTodasAslinhas(gridView, totalDeLinhasSelecionadas, info.RowHandle)
                    || !_permitirSelecionarParcelas
                            && info.Column?.FieldName == "DX$CheckboxSelectorColumn")

            {
                ParaEventoDeSelecao(e);
            }
        }
        catch (Exception exception)
        {
            SetTextOnStatusBar(exception.Message, BoMessageTime.Infinity);
        }
    }

    /// <summary>
    /// The clicked menu item's Tag is cast to TipoVinculoDdaEnum, so every menu item wired here
    /// must carry that enum value. RunWorkerAsync returns immediately, so the linking finishes
    /// after this method has returned.
    /// </summary>
    private void VincularPagamentoNoDda(ToolStripMenuItem menuVinculoDdaClicado)
    {
        BackgroundWorker worker;
        int tamanhoMaximo = 20;
        string mensagem = "[MeldeVel] Aguarde, o vínculo dos pagamentos com o DDA está em andamento...";
        List<Dominio.Pagamentos.DDAs.Dda> listaDeDda = new();
        List<Dominio.Pagamentos.DDAs.Dda> ddasComErros;

        worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
        {
            try
            {
                worker.StepProgress(0, tamanhoMaximo, mensagem);
                // Passes the empty list in and replaces it with the returned one, which the second
                // handler then reads.
                listaDeDda = _servicoDeDda.MontarListaDeDdaEmAberto(listaDeDda, (TipoVinculoDdaEnum)menuVinculoDdaClicado.Tag);
            }
            catch (Exception exc)
            {
                // The exception is shown instead of propagated, so the second handler still runs
                // with whatever list is held.
                ShowMessageError(exc, false);
            }
        };

        worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
        {
            try
            {
                mensagem = "[MeldeVel] Aguarde, realizando o vínculo dos pagamentos...";
                worker.StepProgress(0, tamanhoMaximo, mensagem);
                // The service reports progress through this callback on the same 0–20 scale, using
                // the current message.
                ddasComErros = _servicoDeDda.VinculaPagamentoNoDda(listaDeDda, progresso => worker.StepProgress(progresso, tamanhoMaximo, mensagem));
                worker.StepProgress(tamanhoMaximo, tamanhoMaximo,
                    "[MeldeVel] Aplicando os filtros para busca de DDA novamente...");
            }
            catch (Exception exc)
            {
                ShowMessageError(exc, false);
            }
        };

        worker.RunWorkerAsync();
    }
}
