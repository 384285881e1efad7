/*
 * String constants for clearing-house codes, three digits each, one per payment channel named in
 * the constant.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik
{
   public class CodigoCamaraCompensadoraIxmevik
   {
      public const string CamaraCompensadoraParaDoc = "700";
      public const string CamaraCompensadoraParaTed = "018";
      public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
   }
}
