/*
 * Two three-digit clearing-house codes kept as strings, sized for the three-character chamber
 * field of segment A.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores
{
   public class CodigosCamaraCompensadoraTribanco
   {
      public const string CamaraCompensadoraParaDoc = "700";
      public const string CamaraCompensadoraParaTed = "018";
   }
}
