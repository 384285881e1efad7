/*
 * Payment link states numbered 0 to 5 in declaration order, starting from Pago.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi
{
    public enum EnumStatusLinkPagamentoVindi
    {
        Pago,
        Pendente,
        Agendado,
        Cancelado,
        Revisao,
        Rejeitado

    }
}
