/*
 * Describes the segment A detail line of a batch, one payment to a favoured party, as a
 * 240-character FileHelpers fixed-length record. The widths of its declared fields add up to 240.
 * The bank code, batch number, record type and sequence number come first, in the same widths as
 * the other segments, and the segment letter follows them. Amounts pass through
 * TwoDecimalsConverter, and dates are written in an eight-character day-month-year form.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1
{
   [FixedLengthRecord()]
   public class Tribanco240SegmentoA
   {
      [FieldFixedLength(3), CampoObrigatorio]
      public string CodigoDoBanco = "634";
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public int CodigoDoLote;
      [FieldFixedLength(1), CampoObrigatorio]
      public string TipoDeRegistro = "3";
      /// <summary>
      /// Five digits with leading zeros, so the twelfth record of a batch is written as 00012.
      /// </summary>
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public int NumeroSequencialDoRegistro;
      [FieldFixedLength(1), CampoObrigatorio]
      public string Segmento = "A";
      /// <summary>
      /// One digit wide, so the 0, 5 and 9 movement constants fit without padding.
      /// </summary>
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public int TipoDeMovimento;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public string InstrucaoParaMovimento;
      /// <summary>
      /// Three characters wide. The clearing-house constants are three-digit strings, so they fill
      /// this field exactly.
      /// </summary>
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Camara;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string BancoFavorecido;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string AgenciaFavorecido;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string AgenciaFavorecidoDigito;
      [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
      public string ContaFavorecido;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string ContaFavorecidoDigito;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string ContaFavorecidoDigitoAgenciaEConta;
      /// <summary>
      /// Right-aligned with spaces, unlike the company name in the batch header, so a short name
      /// gets leading spaces.
      /// </summary>
      [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
      public string NomeDoFavorecido;
      /// <summary>
      /// This field has no alignment attribute, so its padding follows the library default.
      /// </summary>
      [FieldFixedLength(20)]
      public string SeuNumero;
      /// <summary>
      /// Written as day, month and four-digit year with no separators, which fills all eight
      /// characters.
      /// </summary>
      [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
      public DateTime DataDoPagamento;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
      public string MoedaTipo = "GALTAVEX";
      [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
      public string QuantidadeMoeda;
      /// <summary>
      /// Formatted by TwoDecimalsConverter and then zero-padded on the left to fifteen characters.
      /// </summary>
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDoPagamento;
      [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
      public string NossoNumero;
      [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
      public string DataRealDoPagamento;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorRealDoPagamento;
      [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
      public string Informacao2;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
      public string FinalidadeDoc;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
      public string FinalidadeTed;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
      public string FinalidadeComplementar;
      [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string AvisoAoFavorecido;
      /// <summary>
      /// These ten characters close the line at column 240.
      /// </summary>
      [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
      public string Ocorrencias;     
   }

}
