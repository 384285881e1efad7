/*
 * Pairs a partner code with one payment-method code, with no behavior.
 */
namespace MeldeVel.Dominio.Parceiros
{
    public class FormaDePagamentoParceiro
    {
        public string CodigoParceiro { get; set; }
        public string CodigoPagamento { get; set; }
    }
}
