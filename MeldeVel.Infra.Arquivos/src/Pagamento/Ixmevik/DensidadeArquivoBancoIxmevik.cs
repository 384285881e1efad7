/*
 * Two four-digit string constants for file density, named after their own values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik
{
   public class DensidadeArquivoBancoIxmevik
   {
      public const string BPI_1600 = "1600";
      public const string BPI_6250 = "6250";
   }
}
