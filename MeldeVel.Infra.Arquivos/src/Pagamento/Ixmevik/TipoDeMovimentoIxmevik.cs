/*
 * Single-digit integer codes for inclusion, change and deletion movements, kept as plain
 * constants.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik
{
   public class TipoDeMovimentoIxmevik
   {
      public const int INCLUSAO = 0;
      public const int ALTERACAO = 5;
      public const int EXCLUSAO = 9;
   }
}
