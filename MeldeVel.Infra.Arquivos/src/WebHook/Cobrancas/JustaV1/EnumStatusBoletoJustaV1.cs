/*
 * Two boleto statuses without explicit values, so Aprovado is 0 and an unset field reads as
 * approved.
 */
namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.JustaV1;
#region EnumStatusBoletoJustaV1  
public enum EnumStatusBoletoJustaV1
{
    //INSERIDO  
    Aprovado,
    Recusado
}
#endregion EnumStatusBoletoJustaV1 
