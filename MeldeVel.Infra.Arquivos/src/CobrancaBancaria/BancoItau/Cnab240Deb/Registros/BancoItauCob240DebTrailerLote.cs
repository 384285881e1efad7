/*
 * Describes the 240-character lot trailer record (TipoDeRegistro 5) for FileHelpers. It holds a
 * record count for the lot plus two 18-character amount totals read and written through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros {
   [FixedLengthRecord]
   public class BancoItauCob240DebTrailerLote {
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Banco;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string LoteDeServico;
      /// <summary>
      /// The '9' padding never applies, because the preset "5" already fills the single character.
      /// </summary>
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
      public string TipoDeRegistro = "5";
      [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos;
      /// <summary>
      /// Zero-padded like the other counts, so "12" becomes "000012".
      /// </summary>
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
      public string QuantidadeRegistroLote;
      [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
      public decimal TotalDeDebitos;
      [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
      public decimal ValorTotalMoedas;
      [FieldFixedLength(181), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos4;
   }
}
