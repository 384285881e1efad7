/*
 * Plain data carriers for payment receipts. One groups what a receipt can refer to: a boleto, a
 * transfer to a customer or a transfer between accounts. It also holds the partner, company name,
 * receipt path and receipt data. The other carries a progress count, total and message for sending
 * receipts.
 */
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{
    public class PagamentoComprovante
    {
        public Boleto Boleto { get; set; }

        public TransferenciaParaCliente TransferenciaParaCliente { get; set; }

        public string CaminhoComprovante { get; set; }

        public Parceiro Parceiro { get; set; }

        public string NomeEmpresa { get; set; }

        public ComprovantePagamento ComprovantePagamento { get; set; }

        public TransferenciaEntreConta TransferenciaEntreContas { get; set; }
    }

    public class ProgressoEnvioComprovante
    {
        public int Progresso { get; set; }
        public int QuantidadeTotal { get; set; }
        public string Mensagem { get; set; }
    }
}
