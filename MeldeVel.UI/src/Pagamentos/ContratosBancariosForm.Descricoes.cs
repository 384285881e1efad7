using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.TiposDeEndereco;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm
    {
        // The texts of the remittance-movement-code and address-type combos: code and description.
        private static string ObterDescricaoCodigoMovimento(CodigoDeMovimentoDeRemessa codigoDeMovimento)
            => $"{codigoDeMovimento.Codigo} - {codigoDeMovimento.Descricao}";

        private static string ObterDescricaoTipoDeEndereco(TipoDeEndereco tipoDeEndereco)
            => $"{tipoDeEndereco.Codigo} - {tipoDeEndereco.Descricao}";

        /// <summary>
        /// The contract's payment-method grid: each payment-method type linked to a SAP payment form (of the
        /// payment kind); a change in either lookup updates the contract's list.
        /// </summary>
        private void FormatarFormaDePagamento()
        {
            var tiposDeMeioDePagamento = this.Resolve<ITodosOsTiposDeMeioDePgto>().ObterTodos();
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Pagamento);

            viewFormaDePagamento.Columns.Clear();
            viewFormaDePagamento.DefinirColunasCom<FormaDePagamentoDoContratoDePagamento>()
                .IncluirCampo(c => c.MeioDePagamento, "Meio de Pagamento", true)
                .ComoCombo(tiposDeMeioDePagamento, c => c.Key, c => $"{c.Key} - {c.Value}")
                .IncluirCampo(c => c.FormaDePagamento, "Forma de Pagamento", true)
                .ComoCombo(formasDePagamento, c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}");
            SetEventColumnChange();
        }
    }
}
