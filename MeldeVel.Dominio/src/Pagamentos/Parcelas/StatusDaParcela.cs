/*
 * Names an instalment's two states; Pago is another name for Fechado's value 1.
 */
namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public enum StatusDaParcela
    {
        Aberto = 0,
        Fechado = 1,
        /// <summary>
        /// Because this is an alias, a paid instalment and a closed one compare equal.
        /// </summary>
        Pago = Fechado
    }
}
