/*
 * Payment status; a zero-initialized value reads as NaoAlterar.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public enum StatusDoPagamentoEnum : int
    {
        NaoAlterar = 0,
        Previsao = 1,
        Gerado = 2,
        Cancelado = 3,
        Pago = 4
    }
}
