/*
 * Describes the 400-character fixed-width type-1 line for FileHelpers that carries a slip's due
 * date, amounts, instructions and payer data. Columns are taken in field declaration order, and
 * the widths sum to 400. Dates are converted with a day-month-two-digit-year pattern, amounts go
 * through TwoDecimalsConverter, and every other field is a padded string. The bank code and record
 * type come preset, while every other field is filled by the caller.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
    public class BancoBanrisulCob400Detalhe1Titulo
    {
        /// <summary>
        /// Preset to "1", the detail record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCedente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiario;

        /// <summary>
        /// Padded with spaces rather than zeros, at positions 63-72.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemBloqueto;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Written as six digits (day, month, two-digit year) at positions 121-126.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        
        /// <summary>
        /// Converted by TwoDecimalsConverter and placed in 13 zero-filled columns at positions
        /// 127-139.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissaoTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMora;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        /// <summary>
        /// Kept as a plain string with no date converter, so the caller must supply exactly the six
        /// characters to be written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataConcessaoDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// A string field rather than a decimal, so it gets no converter and the caller formats it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaJurosPagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CarteixaXIof;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Goes through the same converter as the other amounts, in 13 zero-filled columns.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValoDoAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// A single five-character string that combines two values, so the caller must build the
        /// combined text.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaMultaVencimentoEDiaAplicarMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfPagador;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiasProtesto;

        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// Preset to "041", the same code the return reader looks for at offset 76 of a header
        /// line.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador = "041";

        /// <summary>
        /// Occupies the last six columns, 395-400, zero-filled.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
