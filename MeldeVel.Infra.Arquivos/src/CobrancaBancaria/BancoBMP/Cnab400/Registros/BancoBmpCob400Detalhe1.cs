/*
 * Maps one 400-character fixed-width line, whose first column holds the marker "1", onto public
 * fields. FileHelpers reads and writes these fields in declaration order, so each field's place in
 * the class and its width together fix its columns. Text fields are padded as their FieldAlign
 * attribute says. PercentualMulta and the five Valor decimals go through TwoDecimalsConverter, and
 * DataVencimento and DataEmissaoTitulo use the ddMMyy pattern. The class holds no logic, and
 * reordering or resizing any field shifts every later column.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    /// <summary>
    /// The widths sum to 400. After the marker in column 1 come, for example, EmpresaIdentificacao
    /// at 21–37, NossoNumero at 71–82, DataVencimento at 121–126, ValorDoTitulo at 127–139 and
    /// SequencialRegistro at 395–400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBmpCob400Detalhe1
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Right alignment with '0' fills a short value with leading zeros, so "12" in this 5-wide
        /// slot is written as "00012". Brancos3 and Brancos4 pad the same way, while Brancos2 and
        /// Brancos5 pad with spaces.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos3;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaIdentificacao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControle;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CampoMulta;

        /// <summary>
        /// A decimal held in only 4 characters. Its text comes from TwoDecimalsConverter rather
        /// than default decimal formatting, so that converter decides how the value fits.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Kept as a 10-character string, unlike ValorDesconto, so no converter runs and the caller
        /// supplies the digits already formatted.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDescontoDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmissaoBoletoDebitoAutomatico;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos10;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantPagPossivel;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// The ddMMyy converter writes two digits each for day, month and year with no separators,
        /// exactly the 6 characters allotted.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgDepositaria;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Identificacao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissaoTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos11;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos12;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// A six-character slot kept as a string rather than a DateTime, so it is written as given
        /// and zero-padded on the left instead of being formatted by a date converter.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// An int written right-aligned with zeros, so 2 becomes "02"; a value of three or more
        /// digits does not fit the two columns.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// Fourteen zero-padded characters: an 11-digit number, for example, gains three leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;                                                                      

        /// <summary>
        /// NomePagador and EnderecoPagador are 40 wide each and left-aligned, so shorter text is
        /// followed by spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorMensagem;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorMensagem2;

        /// <summary>
        /// Last field, in columns 395–400; a sequence of 1 is written as "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
