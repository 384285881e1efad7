/*
 * Customer installment status: Aberto is 0, so it is the default, and Fechado is 1.
 */
namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    public enum StatusDaParcelaCliente
    {
        Aberto,
        Fechado
    }
}
