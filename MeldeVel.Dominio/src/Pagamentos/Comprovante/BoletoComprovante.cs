/*
 * Holds, in settable properties with no logic, the data for a payment receipt: boleto, transfers,
 * partner, company name, receipt record and file path.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{
    public class BoletoComprovante
    {
        public Boleto Boleto { get; set; }

        /// <summary>
        /// Administracoes resolves through the enclosing MeldeVel.Dominio.Pagamentos namespace,
        /// since no using directive imports the transfer types.
        /// </summary>
        public Administracoes.TransferenciasParaCliente.TransferenciaParaCliente TransferenciaParaCliente { get; set; }

        public string CaminhoComprovante { get; set; }

        public Parceiro Parceiro { get; set; }

        public string NomeEmpresa { get; set; }

        public ComprovantePagamento ComprovantePagamento { get; set; }

        public Administracoes.TransferenciasEntreConta.TransferenciaEntreConta TransferenciaEntreContas { get; set; }
    }
}
