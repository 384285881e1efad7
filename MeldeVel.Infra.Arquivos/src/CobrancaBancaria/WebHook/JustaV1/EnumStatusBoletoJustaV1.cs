/*
 * Boleto outcome codes; Aprovado is zero, the default for an unset value.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.JustaV1
{
    public enum EnumStatusBoletoJustaV1
    {
        Aprovado = 0,
        Recusado = 1
    }
}
