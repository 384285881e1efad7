/*
 * Describes the 240-character file header record of a CNAB 240 debit file for FileHelpers'
 * fixed-length engine. FileHelpers maps the public fields in declaration order, so the order and
 * the FieldFixedLength widths define each field's position. The widths sum to exactly 240, so
 * widening one field means shrinking another. FieldAlign pads a short value to its width with the
 * given character, on the side opposite the alignment. TipoDeRegistro and LayoutArquivo carry
 * defaults, and the caller sets every other field.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros {
   [FixedLengthRecord]
   public class BancoItauCob240DebHeader {
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Banco;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string LoteDeServico;
      /// <summary>
      /// The preset 0 tells this record apart from the others. The other record classes preset 1,
      /// 3, 5 and 9 in this same eighth position, after the bank and lot fields.
      /// </summary>
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoDeRegistro = "0";
      [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoInscricao;
      [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
      public string NumeroInscricao;
      [FieldFixedLength(13), FieldAlign(AlignMode.Left, ' ')]
      public string CodigoConvenio;
      [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos2;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
      public string Zeros;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string Agencia;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos4;
      [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
      public string Zeros2;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string Conta;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos6;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string ContaDigito;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDaEmpresa;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDoBanco;
      [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos7;
      /// <summary>
      /// An int one character wide, so only a single digit fits.
      /// </summary>
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public int CodigoRemessaRetorno;
      /// <summary>
      /// Written and parsed as day, month and four-digit year with no separators, eight characters
      /// that match the width.
      /// </summary>
      [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
      public DateTime DataGeracao;
      [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
      public string HoraGeracao;
      [FieldFixedLength(06), FieldAlign(AlignMode.Right, '0')]
      public string SequencialArquivo;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string LayoutArquivo = "040";
      [FieldFixedLength(05), FieldAlign(AlignMode.Right, '0')]
      public string DensidadeArquivo;
      /// <summary>
      /// Both trailing blank fields align right with spaces and together fill the last 69
      /// characters.
      /// </summary>
      [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
      public string Brancos8;
      [FieldFixedLength(49), FieldAlign(AlignMode.Right, ' ')]
      public string Brancos9;
   }
}
