/*
 * Describes the segment B detail line, with the favoured party's registration, address and
 * document amounts, as a 240-character FileHelpers fixed-length record. It opens with the same
 * bank, batch, record type, sequence and segment fields as segment A, then leaves three blank
 * characters before the favoured-party data. The five amount fields share one format, and the due
 * date uses the same eight-character date form as segment A.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1
{
   [FixedLengthRecord()]
   public class Tribanco240SegmentoB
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
      public string Segmento = "B";
      [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos1;
      /// <summary>
      /// This field has the same name and one-character width as in the batch header. Here it comes
      /// right before the favoured party's fourteen-digit registration number.
      /// </summary>
      [FieldFixedLength(1), CampoObrigatorio]
      public int TipoDaInscricaoDaEmpresa;
      [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
      public string NumerodaInscricaoDoFavorecido;
      /// <summary>
      /// This field has no alignment attribute, so the library default decides how a short address
      /// is padded.
      /// </summary>
      [FieldFixedLength(30)]
      public string EnderecoDoFavorecido;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string NumeroDoFavorecido;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string ComplementoDoFavorecido;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string BairroDoFavorecido;
      [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
      public string CidadeDoFavorecido;
      [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
      public string CepDoFavorecido;
      [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
      public string EstadoDoFavorecido;
      /// <summary>
      /// Written as day, month and four-digit year, eight characters with no separators.
      /// </summary>
      [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
      public DateTime DataDoVencimento;
      /// <summary>
      /// This amount and the four that follow are each fifteen characters, formatted by
      /// TwoDecimalsConverter and zero-padded on the left.
      /// </summary>
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDoDocumento;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeAbatimento;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDoDesconto;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeMora;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDeMulta;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string NrDocumentoDoFavorecido;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string AvisoAoFavorecido;
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
      public string CodigoUgCentraliuzadora;
      /// <summary>
      /// These eight characters end the line at column 240.
      /// </summary>
      [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
      public string Ocorrencias;          
   }
}
