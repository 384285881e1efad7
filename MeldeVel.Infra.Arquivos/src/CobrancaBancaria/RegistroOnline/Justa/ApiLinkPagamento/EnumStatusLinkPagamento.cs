/*
 * Payment link states; an unset value defaults to 0, which is Pago.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento
{
    public enum EnumStatusLinkPagamento
    {
        Pago,
        Pendente,
        Expirado,
        Cancelado,
        Processando,
        bloqueado
    }
}
