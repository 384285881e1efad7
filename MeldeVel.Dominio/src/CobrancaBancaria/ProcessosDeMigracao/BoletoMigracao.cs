/*
 * Record of one boleto migration: which boleto, its origin code, when it happened and by which
 * user.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
   public class BoletoMigracao
   {
      public int Id { get; set; }

      public int BoletoId { get; set; }

      public int Origem { get; set; }

      /// <summary>
      /// Typed view of Origem with no separate storage, so the two always agree.
      /// </summary>
      public OrigemProcessoMigracaoEnum OrigemEnum { get { return (OrigemProcessoMigracaoEnum)Origem; } set { Origem = (int)value; } }

      public DateTime DataMigracao { get; set; }

      public string Usuario { get; set; }
   }
}
