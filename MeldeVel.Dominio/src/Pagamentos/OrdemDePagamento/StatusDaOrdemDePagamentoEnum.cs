/*
 * Lists payment order statuses with descriptions, numbered 0 to 5 in declaration order, followed
 * by three aliases and PendenteDeEnvioPix.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
   public enum StatusDaOrdemDePagamentoEnum
   {
       [Description("Nenhum")]
       Nenhum = 0,
       [Description("Aberto")]
       Aberto,
       [Description("Processado")]
       Processado,
       [Description("Cancelado")]
       Cancelado,
       [Description("Aguardando Aprovação")]
       AguardandoAprovacao,
       [Description("Reprovado")]
       Reprovado,
       [Description("Nenhum")]
       Todos = Nenhum,
       [Description("Aberto")]
       Aberta = Aberto,
       [Description("Processado")]
       Processada = Processado,
       /// <summary>
       /// The explicit 6 is needed: without it the value would follow Processada, which is 2, and
       /// become 3, which is Cancelado.
       /// </summary>
       [Description("Pendente de Envio Pix")]
       PendenteDeEnvioPix = 6



   }
}
