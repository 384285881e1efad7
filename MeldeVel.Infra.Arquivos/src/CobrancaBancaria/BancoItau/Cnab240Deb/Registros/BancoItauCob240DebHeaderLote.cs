/*
 * Describes the 240-character lot header record (TipoDeRegistro 1) for FileHelpers. Field order
 * and widths fix each field's position, and the widths total 240. The company block, from
 * TipoInscricao through NomeDaEmpresa, repeats the file header's widths and starts at the same
 * offset, character 18. This record then adds operation, service and entry codes before that block
 * and the company address after it. LayoutLote defaults to "030", and the caller sets the other
 * fields.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros {
   [FixedLengthRecord]
   public class BancoItauCob240DebHeaderLote {
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string Banco;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string LoteDeServico;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoDeRegistro = "1";
      /// <summary>
      /// These codes are strings right-aligned with zeros, so a one-digit value "5" becomes "05" in
      /// the two-character fields.
      /// </summary>
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoOperacao;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public string TipoServico;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public string FormaLancamento;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
      public string LayoutLote = "030";
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos1;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string TipoInscricao;
      [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
      public string NumeroInscricao;
      [FieldFixedLength(13), FieldAlign(AlignMode.Left, ' ')]
      public string Convencio;
      [FieldFixedLength(07), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos2;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string Zeros;
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public string Agencia;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos3;
      [FieldFixedLength(07), FieldAlign(AlignMode.Right, '0')]
      public string Zeros2;
      [FieldFixedLength(05), FieldAlign(AlignMode.Right, '0')]
      public string Conta;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos5;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
      public string ContaDigito;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDaEmpresa;
      /// <summary>
      /// Brancos6 spans 40 characters between the company name and the address block.
      /// </summary>
      [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos6;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string Endereco;
      /// <summary>
      /// Right-aligned with zeros, so a house number "12" is written "00012".
      /// </summary>
      [FieldFixedLength(05), FieldAlign(AlignMode.Right, '0')]
      public string NumeroEnderenco;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string ComplementadoEndereco;
      [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDaCidade;
      /// <summary>
      /// Cep and Estado both get leading zeros, so a seven-character Cep "1234567" becomes
      /// "01234567".
      /// </summary>
      [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
      public string Cep;
      [FieldFixedLength(02), FieldAlign(AlignMode.Right, '0')]
      public string Estado;
      [FieldFixedLength(08), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos8;
      [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
      public string Ocorrencias;
   }
}
