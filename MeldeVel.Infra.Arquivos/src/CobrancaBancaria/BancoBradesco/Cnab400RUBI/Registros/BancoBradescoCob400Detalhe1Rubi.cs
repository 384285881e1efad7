/*
 * Maps one CNAB400 remittance detail record to a fixed-width line for FileHelpers, which writes
 * fields in declaration order. The widths add up to 400 characters, so adding, removing or
 * resizing a field shifts every field after it unless a Brancos filler changes by the same amount.
 * Fields aligned right with '0' are left-padded with zeros, and fields aligned left with ' ' are
 * right-padded with spaces. Dates are kept as 6-character strings, so the caller must format them
 * before writing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros
{
    // Layout 1 - Detalhe - Remessa
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1Rubi
    {
        /// <summary>
        /// The fixed "1" marks this line as a detail record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Defaults to "I" unless the caller assigns another one-character code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao = "I";

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleEmpresa;

        /// <summary>
        /// Right-aligned with zeros, so "123" is written as "0000000123".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Amounts pass through TwoDecimalsConverter inside a 13-character zero-padded field;
        /// ValorDesconto and ValorAbatimento use the same conversion and width.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5; 
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Holds up to 14 digits; a shorter document number is zero-padded on the left, so an
        /// 11-digit number gets three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroPagador;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfPagador;

        /// <summary>
        /// Five characters wide, closing the record at position 400; the header and trailer
        /// sequence fields are six characters wide instead.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
