/*
 * Statuses for a custodied cheque, numbered from 0 (not informed) to 8 (cancelled). Recebido's
 * label says the cheque was received by the bank.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    public enum CustodiaDeChequeStatusEnum
    {
        [Description("Não Informado")] NaoInformado = 0,

        [Description("Em Aberto")] EmAberto = 1,

        [Description("Em Remessa")] EmRemessa = 2,

        [Description("Compensado")] Compensado = 3,

        [Description("Recebido pelo Banco")] Recebido = 4,

        [Description("Custodiado")] Custodiado = 5,

        [Description("Devolvido")] Devolvido = 6,
        
        [Description("Rejeitado")] Rejeitado = 7,
        
        [Description("Cancelado")] Cancelado = 8
    }
}
