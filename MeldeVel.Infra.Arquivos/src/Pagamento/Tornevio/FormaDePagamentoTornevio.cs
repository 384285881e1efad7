/*
 * Two-character payment-method codes for Tornevio: current-account debit, loan or financing debit,
 * and credit-card debit.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio
{
  
    public class FormaDePagamentoTornevio
    {
        public static string DebitoContaCorrente = "01";

        public static string DebitoEmprestimoFinanciamento = "02";

        public static string DebitoCartãoCredito = "03";
    }
}
