/*
 * Describes one batch header line for FileHelpers fixed-length reading and writing. The order in
 * which fields are declared sets their column order, and the widths sum to exactly 240 characters.
 * Most numeric fields are right-aligned and padded with zeros, and text fields are left-aligned
 * and padded with spaces. Several fields start with preset values that a caller can overwrite
 * before the record is written.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote1
{
   [FixedLengthRecord()]
   public class Tribanco240HeaderDoLoteV045
   {
      [FieldFixedLength(3), CampoObrigatorio]
      public string CodigoDoBanco = "634";
      /// <summary>
      /// Padded with leading zeros to four characters, so batch 1 is written as 0001. Each segment
      /// record has a field of the same name and width.
      /// </summary>
      [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
      public int CodigoDoLote;
      [FieldFixedLength(1), CampoObrigatorio]
      public string TipoDeRegistro = "1";
      [FieldFixedLength(1)]
      public string TipoDeOperacao = "C";
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public int TipoDeServico;
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public int FormaDePagamento;
      [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
      public string LayoutDoLote = "045";
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos1;
      /// <summary>
      /// One character wide with no alignment attribute, so only single-digit values fit.
      /// </summary>
      [FieldFixedLength(1), CampoObrigatorio]
      public int TipoDaInscricaoDaEmpresa;
      /// <summary>
      /// Fourteen characters, zero-padded on the left, so an eleven-digit number gains three
      /// leading zeros.
      /// </summary>
      [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
      public string NumeroDaInscricaoDaEmpresa;
      [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
      public string CodigoDoConvenio;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string Agencia;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string DigitoDaAgencia;
      [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
      public string Conta;
      [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
      public string DigitoDaConta;
      [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
      public string DigitoAgenciaEConta;
      /// <summary>
      /// Left-aligned and space-padded to thirty characters, so a short name is followed by
      /// trailing spaces.
      /// </summary>
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string NomeDaEmpresa;
      [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
      public string Informacao1;
      [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
      public string EnderecoDaEmpresa;
      [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
      public string Numero;
      [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
      public string Complemento;
      [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
      public string Cidade;
      [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
      public string Cep;
      [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
      public string Estado;
      [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
      public string Brancos2;
      [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
      public string OcorrenciasDeRetorno;      
      /// <summary>
      /// These last two characters end the line at column 240, and the field is preset to 01.
      /// </summary>
      [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
      public string IndicativoDeFormaDePagamento = "01";    
   }
}
