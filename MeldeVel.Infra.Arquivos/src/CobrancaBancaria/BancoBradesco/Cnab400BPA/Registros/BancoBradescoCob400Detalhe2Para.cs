/*
 * Describes the fixed-width type 2 detail record for outgoing Bradesco CNAB 400 files: four
 * 80-character message lines, second and third discount dates and values, then the account, wallet
 * and sequence fields. The widths add up to 400. FileHelpers maps the fields in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe2Para
    {
         /// <summary>
         /// The default "2" stamps the record type on every new instance.
         /// </summary>
         [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Mensagem1;
         [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Mensagem2;
         [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Mensagem3;

         [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Mensagem4;

         /// <summary>
         /// Kept as text and right-padded with zeros, so an unset date is written as zeros, not
         /// date-formatted.
         /// </summary>
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataDesconto2;

         /// <summary>
         /// Formatted through TwoDecimalsConverter inside a 13-character, zero-padded column.
         /// </summary>
         [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataDesconto3;

         [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

         /// <summary>
         /// Space-filled gap of seven characters before the wallet number.
         /// </summary>
         [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos1;

         [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroCarteira;

         [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;

         [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ContaCorrente;

         [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string ContaCorrenteDigito;

         /// <summary>
         /// Twelve digits, zero-padded on the left.
         /// </summary>
         [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NossoNumero;

         /// <summary>
         /// Closes the record at column 400.
         /// </summary>
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequencialArquivo;
    }
}
