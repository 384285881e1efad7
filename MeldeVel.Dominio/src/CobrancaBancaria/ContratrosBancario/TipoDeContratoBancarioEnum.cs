/*
 * Contract kind: zero for undefined, 1 for collection, 2 for payment.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum TipoDeContratoBancarioEnum
    {
        [Description("Não definido")] NaoDefinido = 0,

        [Description("Cobrança")] Cobranca = 1,

        [Description("Pagamento")] Pagamento = 2
    }
}
