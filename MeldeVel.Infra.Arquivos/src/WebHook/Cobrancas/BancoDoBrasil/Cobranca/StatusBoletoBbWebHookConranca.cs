/*
 * Status codes for Banco do Brasil boleto webhooks: 1 and 2 mark payment settlements and 10 marks
 * cancellation.
 */
namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Cobranca;
#region StatusBoletoBancoDoBrasil
public enum StatusBoletoBbWebHookConranca
{
    //PAGAMENTO
    BaixaPeloBB = 1,
    BaixaPorOutroBanco = 2,

    //CANCELAMENTO
    Cancelamento = 10
}
#endregion StatusBoletoBancoDoBrasil
