/*
 * Fills the combo boxes of the card contract form and shows or hides the authorization key fields.
 * The card and payment method combos are built from collections the form already holds, keyed by
 * Codigo and showing Descricao. The five cost center combos are rebuilt from a single service
 * call, split by dimension, and then set to the values stored on the selected contract, so
 * _contratoSelecionado must be assigned before FormatarComboCentroDeCustos runs. The receipt
 * identifier combo comes from a key/value lookup, and the receipt number origin combo comes from
 * an enumeration list.
 */
using System.Linq;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    public partial class ContratoDeCartaoForm : Form
    {
        private void ExibirOcutarControles(bool visivel)
        {
            // The chained assignment gives all four controls the same visibility. The rightmost
            // assignment runs first and its value passes to the left, so these fields always
            // appear or disappear together.
            wsChaveAutorizacaoEncryptedDataStatic.Visible =
                wsChaveAutorizacaoEncryptedDataEdit.Visible =
                    wsChaveAutorizacaoRawDataEdit.Visible =
                        wsChaveAutorizacaoRawDataStatic.Visible = visivel;
        }

        private void FormatarComboCartaoEMeioDePagamento()
        {
            cbCartao.PreencherComboCom(
                _cartoesDeCredito,
                k => k.Codigo,
                v => v.Descricao);
            cbFormaDePagamento.PreencherComboCom(
                _metodoDePagamento,
                k => k.Codigo,
                v => v.Descricao);
        }

        private void FormatarComboCentroDeCustos()
        {
            // Clearing first means a repeated call rebuilds each list instead of adding to the
            // entries left by an earlier call.
            cbCentroDeCustos1.ValidValues.Clear();
            cbCentroDeCustos2.ValidValues.Clear();
            cbCentroDeCustos3.ValidValues.Clear();
            cbCentroDeCustos4.ValidValues.Clear();
            cbCentroDeCustos5.ValidValues.Clear();

            // Each combo gets an entry with an empty value, labelled as not informed, ahead of the
            // real cost centers. This lets a contract with no cost center in a dimension still
            // match an entry.
            cbCentroDeCustos1.ValidValues.Add("", "Não Informado");
            cbCentroDeCustos2.ValidValues.Add("", "Não Informado");
            cbCentroDeCustos3.ValidValues.Add("", "Não Informado");
            cbCentroDeCustos4.ValidValues.Add("", "Não Informado");
            cbCentroDeCustos5.ValidValues.Add("", "Não Informado");

            // All cost centers are fetched once and filtered in memory five times, once per
            // dimension id held by the service. For example, an item with DimensaoId equal to
            // DimensaoId2 lands only in the second combo.
            var listaDimensao = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCusto();

            foreach (var dimensao in listaDimensao.Where(c => c.DimensaoId == _servicoDeSboCentroDeCusto.DimensaoId1))
            {
                cbCentroDeCustos1.ValidValues.Add(dimensao.Codigo, dimensao.Nome);
            }

            // Selection is skipped when the contract's value is null or empty, so the combo keeps
            // its default entry.
            if (!string.IsNullOrEmpty(_contratoSelecionado.CentroDeCustos))
                cbCentroDeCustos1.Select(_contratoSelecionado.CentroDeCustos);

            // Dimensão 2
            foreach (var dimensao in listaDimensao.Where(c => c.DimensaoId == _servicoDeSboCentroDeCusto.DimensaoId2))
            {
                cbCentroDeCustos2.ValidValues.Add(dimensao.Codigo, dimensao.Nome);
            }

            if (!string.IsNullOrEmpty(_contratoSelecionado.CentroDeCustos2))
                cbCentroDeCustos2.Select(_contratoSelecionado.CentroDeCustos2);

            // Dimensão 3 
            foreach (var dimensao in listaDimensao.Where(c => c.DimensaoId == _servicoDeSboCentroDeCusto.DimensaoId3))
            {
                cbCentroDeCustos3.ValidValues.Add(dimensao.Codigo, dimensao.Nome);
            }

            if (!string.IsNullOrEmpty(_contratoSelecionado.CentroDeCustos3))
                cbCentroDeCustos3.Select(_contratoSelecionado.CentroDeCustos3);

            //Dimensão 4
            foreach (var dimensao in listaDimensao.Where(c => c.DimensaoId == _servicoDeSboCentroDeCusto.DimensaoId4))
            {
                cbCentroDeCustos4.ValidValues.Add(dimensao.Codigo, dimensao.Nome);
            }

            if (!string.IsNullOrEmpty(_contratoSelecionado.CentroDeCustos4))
                cbCentroDeCustos4.Select(_contratoSelecionado.CentroDeCustos4);

            //Dimensão 5
            foreach (var dimensao in listaDimensao.Where(c => c.DimensaoId == _servicoDeSboCentroDeCusto.DimensaoId5))
            {
                cbCentroDeCustos5.ValidValues.Add(dimensao.Codigo, dimensao.Nome);
            }
            if (!string.IsNullOrEmpty(_contratoSelecionado.CentroDeCustos5))
                cbCentroDeCustos5.Select(_contratoSelecionado.CentroDeCustos5);
        }

        private void FormataComboIdentificadorDeComprovante()
        {
            // Each entry is a key/value pair. The Key is stored as the combo value and the Value
            // is the text shown.
            var listaIdentifigoadorDeComprov = _todosTipoDeIdenticadorDeComprovante.ObterTodos();
            IdentificarComprovantePorCombo.PreencherComboCom(
                listaIdentifigoadorDeComprov,
                k => k.Key,
                v => v.Value);
        }

        private void FormataComboOrigemNumeroComprovante()
        {
            // The enum ID is converted to int, so the combo stores the numeric value while showing
            // the Description.
            var origemLista = _todosOsEnumeradores.ObterTodos<OrigemNumeroDoComprovanteEnum>();

            cbOrigemNumeroDoComprovante.PreencherComboCom(
                origemLista,
                k => k.ID.To<int>(),
                v => v.Description);
        }
    }
}
