using System;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm
    {
        // The contract of each tab's filter: the one picked in the list (or the default) when it has a code,
        // else the one whose code was typed, else an empty contract (code 0, no contract filter).
        private ContratoBancarioDePagamento ObterContratoSelecionadoDda()
            => ObterContratoSelecionado(_contratoSelecionadoDda, codigoDoContratoDdaEdit.Text);

        private ContratoBancarioDePagamento ObterContratoSelecionadoPrevisao()
            => ObterContratoSelecionado(_contratoSelecionadoPrevisao, codigoDoContratoPrevisaoEdit.Text);

        private ContratoBancarioDePagamento ObterContratoSelecionadoTransferencia()
            => ObterContratoSelecionado(_contratoSelecionadoTransferencia, codigoDoContratoTransfEdit.Text);

        private ContratoBancarioDePagamento ObterContratoSelecionadoTransferenciaParaCliente()
            => ObterContratoSelecionado(_contratoSelecionadoTransferenciaCliente, codigoDoContratoTransfClienteEdit.Text);

        private ContratoBancarioDePagamento ObterContratoSelecionado(ContratoBancarioDePagamento contratoSelecionado, string codigoDigitado)
        {
            if (contratoSelecionado?.Codigo > 0) return contratoSelecionado;
            if (string.IsNullOrEmpty(codigoDigitado)) return new ContratoBancarioDePagamento();
            return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDigitado));
        }

        /// <summary>Lists the DDA slips of the DDA tab's filters; the installments grid is cleared.</summary>
        private void AplicarFiltroParaBuscaDeDda()
        {
            gridControlParcelasDDA.DataSource = null;
            gridControlDDA.DataSource = _todosDdas.ObterPor(ConstruaAListaDeDda()).ToList();
            viewDDA.BestFitColumns();
        }

        /// <summary>Lists the payment forecasts of the forecast tab's filters; their installments grid is cleared.</summary>
        private void AplicarFiltroDePagamento()
        {
            gridDeParcelasDoPagamento.DataSource = null;
            gridDeBoletos.DataSource = _servicoDePagamento.ObterPor(ConstruaAListaDeBoletos());
            gridViewDeBoletos.BestFitColumns();
        }
    }
}
