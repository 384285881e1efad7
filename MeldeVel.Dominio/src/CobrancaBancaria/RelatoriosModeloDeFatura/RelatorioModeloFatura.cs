/*
 * Pairs a report name with a collection boleto and an in-memory stream for the report's image.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura
{
   public class RelatorioModeloFatura
   {
      public string Nome { get; set; }
      public BoletoDeCobranca BoletoDeCobranca { get; set; }
      public MemoryStream RelatorioImagem { get; set; }
   }
}
