/*
 * Describes a migration process: its origin, its accounting account, a boleto situation code and
 * flags for SAP write-off and B1Bank portfolio import.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
   public class ProcessoDeMigracao
   {
      public int Codigo { get; set; }

      public int Origem { get; set; }

      /// <summary>
      /// Cast wrapper over Origem; an int with no matching enum member still casts without error.
      /// </summary>
      public OrigemProcessoMigracaoEnum OrigemEnum { get { return (OrigemProcessoMigracaoEnum)Origem; } set { Origem = (int)value; } }

      public string Processo { get; set; }

      public string Descricao { get; set; }

      public string ContaContabil { get; set; }

      public string ContaContabilDescricao { get; set; }

      public int SituacaoBoleto { get; set; }

      public bool BaixarBoletoSap { get; set; }

      public bool ImportarCarteiraB1Bank { get; set; }
   }
}
