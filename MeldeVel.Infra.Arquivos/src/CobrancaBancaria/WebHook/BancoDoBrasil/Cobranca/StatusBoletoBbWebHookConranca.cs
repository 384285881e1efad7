/*
 * Webhook boleto status codes; values are explicit and skip from 2 to 10.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Cobranca
{
    public enum StatusBoletoBbWebHookConranca
    {
        BaixaPeloBB = 1,
        BaixaPorOutroBanco = 2,
        Cancelamento = 10
    }
}
