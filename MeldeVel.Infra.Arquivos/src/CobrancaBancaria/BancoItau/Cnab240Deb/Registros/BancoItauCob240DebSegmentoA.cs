/*
 * Describes a 240-character detail record (TipoDeRegistro 3, Segmento "A") of the CNAB 240 debit
 * file for FileHelpers. It holds the debited party's bank data, a debit date, amounts and
 * reference numbers. Field order and widths define the layout and total 240. The two decimal
 * fields go through TwoDecimalsConverter and FiveDecimalsConverter rather than FileHelpers'
 * default number handling. DataCobrada and ValorCobrado stay plain strings that the caller must
 * format.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros {
   [FixedLengthRecord]
   public class BancoItauCob240DebSegmentoA {
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Banco;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string LoteDeServico;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoDeRegistro = "3";
      /// <summary>
      /// Zero-padded to five characters, so a value "3" becomes "00003".
      /// </summary>
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string SequencialRegistroLote;
      /// <summary>
      /// Without FieldAlign, FileHelpers' default alignment applies, and the preset "A" fills the
      /// single character anyway.
      /// </summary>
      [FieldFixedLength(1)]
      public string Segmento = "A";
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string InstrucaMovimento;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string CamaraCompensacao;
      /// <summary>
      /// CodigoBanco is a second three-character bank field, separate from Banco at the start of
      /// the record, and both are zero-padded.
      /// </summary>
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string CodigoBanco;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string Zeros1;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string Agencia;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos;
      [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
      public string Zeros2;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string Conta;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos3;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string ContaDigito;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDoDebitado;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string SeuNumero;
      [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos4;
      /// <summary>
      /// Day, month and four-digit year with no separators, eight characters that match the width.
      /// </summary>
      [FieldFixedLength(8), FieldConverter(ConverterKind.Date,
             "ddMMyyyy")]
      public DateTime DataLacamentoDebito;

      [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
      public string TipoMoeda;

      /// <summary>
      /// The named converter turns the decimal to and from its 15-character text, so the scale
      /// comes from the converter class, not from this attribute.
      /// </summary>
      [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(FiveDecimalsConverter))]
      public decimal QuantidadeMoeda;
      [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
      public decimal ValorDoLancamento;
      [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
      public string NossoNumero;
      /// <summary>
      /// DataCobrada and ValorCobrado have no converter and align left with spaces, so they are
      /// written exactly as the caller formats them.
      /// </summary>
      [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
      public string DataCobrada;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string ValorCobrado;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public string TipoEncargoDiaDeAtraso;
      /// <summary>
      /// Seventeen characters zero-padded, wider than the 15 of the other amount fields.
      /// </summary>
      [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
      public string ValorEncargoDiaDeAtraso;
      [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
      public string Historico;
      [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
      public string Branco4;
      [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
      public string NumeroInscricao;
      [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
      public string Ocorrencias;
   }
}
