/*
 * Single-digit movement codes that fit the one-character movement-type field written in segment A.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores
{
   public class TipoDeMovimentoTribanco
   {
      public const int INCLUSAO = 0;
      public const int ALTERACAO = 5;
      public const int EXCLUSAO = 9;
   }
}
