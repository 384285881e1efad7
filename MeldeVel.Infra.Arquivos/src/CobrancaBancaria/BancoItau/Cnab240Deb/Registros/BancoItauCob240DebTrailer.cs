/*
 * Describes the 240-character file trailer record (TipoDeRegistro 9) for FileHelpers. It holds the
 * lot and record counts as zero-padded six-character strings.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros {
   [FixedLengthRecord]
   public class BancoItauCob240DebTrailer {
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Banco;
      /// <summary>
      /// Pads with '9' rather than '0', so a shorter value "99" is written "9999".
      /// </summary>
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
      public string LoteDeServico;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
      public string TipoDeRegistro = "9";
      [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
      public string Brancos;
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
      public string QuantidadeLote;
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
      public string QuantidadeRegistro;
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
      public string Zeros;
      [FieldFixedLength(205), FieldAlign(AlignMode.Right, ' ')]
      public string Brancos2;
  }
}
