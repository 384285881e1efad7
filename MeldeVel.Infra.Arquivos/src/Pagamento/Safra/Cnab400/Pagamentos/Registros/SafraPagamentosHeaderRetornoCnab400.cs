/*
 * Maps the header record of a Safra CNAB 400 payments return file to FileHelpers fields; the
 * widths add up to 400 characters, one line per record.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    [FixedLengthRecord()]
    public class SafraPagamentosHeaderRetornoCnab400
    {
        /// <summary>
        /// Fields are laid out in declaration order, so moving or resizing one shifts every field
        /// after it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoArquivo;

        /// <summary>
        /// Fields with initializers start out with those values; reading a line overwrites them
        /// with what the file holds.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "0";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico = "11";

        /// <summary>
        /// The text is exactly 15 characters long, so the zero padding of the right alignment never
        /// applies to it.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentServico = "PAGTOS FORNECED";

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentArquivo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConta;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaCliente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCliente;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "422";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco = "BANCO SAFRA S/A";

        /// <summary>
        /// Six characters holding day, month and two-digit year; text that doesn't fit the pattern
        /// fails conversion.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjCpfCliente;

        /// <summary>
        /// A second date, eight characters in ddMMyyyy, with a four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao2;

        /// <summary>
        /// This filler spans positions 126 to 388, leaving the last twelve characters for the file
        /// number and the sequence number.
        /// </summary>
        [FieldFixedLength(263)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
