using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    public partial class FormVisaoDeFluxo : Obberel.UI.Form
    {
        /// <summary>
        /// Groupings: their type and order, and the background colour each paints its rows with
        /// (picked in the colour column, painted by ViewAgrupamentoOnCustomDrawCell).
        /// </summary>
        private void FormatarGridAgrupamento()
        {
            viewAgrupamento.DefinirColunasCom<VisaoFluxoAgrupamento>()
                .IncluirCampo(u => u.TipoAgrupamento, "Agrupamento").PermitirEdicao().ComoCombo(_tiposAgrupamentoFluxoFinanceiro, c => c.Value, c => c.Description)
                .IncluirCampo(u => u.Ordem, "Ordem")
                .IncluirCampo(u => u.CorDoFundo, "Cor do Fundo");
            var corDoFundo = new RepositoryItemColorEdit();
            corDoFundo.ColorChanged += ComboEditOnColorChanged;
            viewAgrupamento.Columns[nameof(VisaoFluxoAgrupamento.CorDoFundo)].ColumnEdit = corDoFundo;
            viewAgrupamento.CellValueChanged += viewAgrupamento_CellValueChanged;
            viewAgrupamento.CustomDrawCell += ViewAgrupamentoOnCustomDrawCell;
            viewAgrupamento.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewAgrupamento.CreateMenuExport();
        }

        /// <summary>Boleto statuses the view filters by, offered from StatusDeBoletoEnum.</summary>
        private void FormatarGridStatusBoleto()
        {
            _statusDosBoletos = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
            viewStatusBoleto.DefinirColunasCom<VisaoFluxoStatusBoleto>()
                .IncluirCampo(u => u.StatusId, "Status do Boleto").PermitirEdicao().ComoCombo(_statusDosBoletos, c => c.Value, c => c.Description);
            viewStatusBoleto.CellValueChanged += viewStatusBoleto_CellValueChanged;
            viewStatusBoleto.CellValueChanged += AlterarFormularioParaAtualizacao;
            viewStatusBoleto.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewStatusBoleto.CreateMenuExport();
            viewStatusBoleto.MultiSelecaoComCheckoBox();
        }

        // Any edit in a filter grid marks the view as changed.
        private void AoAlterarCelulaDaSituacaoBoleto(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AoAlterarCelulaDoItemFluxo(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AoAlterarCelulaDaCategoria(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AoAlterarCelulaDoProjeto(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AposAlterarFilial(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AposAlterarUsuario(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void AposAlterarContaCaixa(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void ViewTipoDocumentoOnCellValueChanged(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
        private void ViewContasParaDesconsiderarOnCellValueChanged(object sender, CellValueChangedEventArgs e) => AlterarFormularioParaAtualizacao(sender, e);
    }
}
