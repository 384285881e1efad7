/*
 * Builds the payment-order grid from chained column definitions and ties it to a second grid of
 * transactions. Every move of the focused order refills that second grid.
 */
using Obberel.UI.Helpers.Extentions;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento;

public partial class OrdemDePagamentoForm
{
    /// <summary>
    /// The columns of a payment-order grid (open or processed orders); the focused order's payments fill the
    /// grid of transactions beside it.
    /// </summary>
    private void FormataGridOrdemDePagamento(GridView viewDeOrdemDePagamento, GridView viewDeTransacoes)
    {
        // Each ComoCombo, ComoData or ComoBooleano call formats the field added just before it.
        // Contract, payment type and user columns show text taken from their lists instead of raw
        // codes; a contract, for instance, shows as its key, a dash and its value. The footer
        // counts the orders and sums Valor Total with two decimals.
        viewDeOrdemDePagamento.DefinirColunasCom<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>()
            .IncluirCampo(c => c.Codigo, "Código", false)
            .IncluirCampo(c => c.CodigoDoContratoBancario, "Contrato", false)
            .ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => $"{c.Key} - {c.Value}")
            .IncluirCampo(c => c.TipoDePagamentoEnum, "Tipo de Pagamento", false)
            .ComoCombo(_tiposDaOrdemPagamento, c => c.ID, c => c.Description)
            .IncluirCampo(c => c.DataDeCriacao, "Data de Criação", false)
            .ComoData()
            .IncluirCampo(c => c.NomeDoArquivo, "Arquivo", false)
            .IncluirCampo(c => c.DataArquivo, "Data do Arquivo", false)
            .ComoData()
            .IncluirCampo(c => c.StatusDescricao, "Status", false)
            .IncluirCampo(c => c.CodigoDoUsuario, "Usuário", false)
            .ComoCombo(_listaUsuarios, c => c.Codigo, c => c.Nome)
            .IncluirCampo(c => c.Aprovado, "Aprovado", false)
            .ComoBooleano()
            .IncluirCampo(c => c.TotalAssinaturas, "Assinaturas", false)
            .IncluirCampo(c => c.Motivo, "Motivo", false)
            .IncluirCampo(c => c.QuantidadeDeTitulos, "Qtd. de Títulos", false)
            .QuantidadeNoRodape()
            .IncluirCampo(c => c.ValorTotal, "Valor Total", false)
            .ComoDecimal(2)
            .SomarNoRodape()
            .ExibirRodape()
            .IncluirCampo(c => c.ErroProcessoVan, "Erro na VAN", false)
            .ComoBooleano()
            .IncluirCampo(c => c.LogProcessoVan, "Log da VAN", false);
        // Checkbox multi-selection lets several orders be marked at once, apart from the single
        // focused row that drives the transactions grid.
        viewDeOrdemDePagamento.MultiSelecaoComCheckoBox();
        viewDeOrdemDePagamento.ImprimirNumeroDeLinhas();
        viewDeOrdemDePagamento.CreateMenuExport();
        // The handler reads the focused order each time focus moves, so the transactions grid
        // always follows the current row. Both views passed in are captured by the lambda.
        viewDeOrdemDePagamento.FocusedRowChanged += (s, e) => PreencherGridDeTransacoes(viewDeOrdemDePagamento, viewDeTransacoes);
    }
}
