/*
 * Describes the segment C detail line, with tax and adjustment amounts plus a second set of
 * favoured-party account fields, as a 240-character FileHelpers fixed-length record. It shares the
 * leading bank, batch, record type, sequence and segment layout of segments A and B. A long blank
 * filler pads the line to full width.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1
{
   [FixedLengthRecord()]
   public class Tribanco240SegmentoC
   {
      [FieldFixedLength(3), CampoObrigatorio]
      public string CodigoDoBanco = "634";
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public int CodigoDoLote;
      [FieldFixedLength(1), CampoObrigatorio]
      public string TipoDeRegistro = "3";
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public int NumeroSequencialDoRegistro;
      [FieldFixedLength(1), CampoObrigatorio]
      public string Segmento = "C";
      [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos1;
      /// <summary>
      /// This amount and the four after it are each fifteen characters, formatted by
      /// TwoDecimalsConverter and zero-padded on the left.
      /// </summary>
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeIrrf;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeIss;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeIof;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeOutrasDeducoes;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeOutrosAcrescimos;
      /// <summary>
      /// The agency, account and check-digit widths here match the favoured-party account fields of
      /// segment A.
      /// </summary>
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string AgenciaFavorecido;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string AgenciaFavorecidoDigito;
      [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
      public string ContaFavorecido;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string ContaFavorecidoDigito;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string AgenciaContaFavorecidoDigito;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeInss;
      /// <summary>
      /// The previous fields end at column 127, so this 113-character filler covers columns 128 to
      /// 240.
      /// </summary>
      [FieldFixedLength(113), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos2;     
   }
}
