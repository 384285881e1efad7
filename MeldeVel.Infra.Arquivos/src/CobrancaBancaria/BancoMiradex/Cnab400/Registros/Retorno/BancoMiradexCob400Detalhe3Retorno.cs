/*
 * Describes one fixed-width return line of record type 3 from a CNAB 400 charge-return file, for
 * FileHelpers to read or write. The engine maps each public field to the next run of columns in
 * declaration order, so inserting, removing or resizing a field shifts every field after it. The
 * line carries three groups of beneficiary fields, each with branch, amount, name, instalment,
 * credit days, credit date and status, and the second and third also with an account. The record
 * type, sequence and bank codes come at the end.
 */
#region Using

using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Without arguments the attribute uses exact-length mode, so each line read must be exactly as
    /// long as the summed field widths, which here come to 387 characters.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMiradexCob400Detalhe3Retorno
    {
        /// <summary>
        /// Parsed as an integer from 16 columns. As on every field here, FieldAlign only sets how
        /// the value is padded when the engine writes the record.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int IdentificacaoEmpresaNoBanco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int IdentificacaoTituloNoBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoValorInformado;

        /// <summary>
        /// Brancos through Brancos4 are filler columns kept as text, so their content passes
        /// through without conversion.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The branch code and its check digit are separate 5- and 1-column strings, which keeps
        /// leading zeros that an integer would drop.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaBeneficiario;

        /// <summary>
        /// The 15 columns go through TwoDecimalsConverter to become the decimal amount.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela;

        /// <summary>
        /// Kept as text here, while the matching fields of the second and third groups are 3-column
        /// integers.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadeDiasParaCredito;

        /// <summary>
        /// Kept as the ddMMyyyy text, unlike the later credit dates, which are DateTime.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusMotivoOcorrenciaRateio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaCreditoBeneficiario2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaCreditoBeneficiario2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteBeneficiario2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCorrenteBeneficiario2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario2;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela2;

        /// <summary>
        /// Parsed as an integer, so a value such as 045 reads as 45.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int DiasParaCreditoBeneficiario2;

        /// <summary>
        /// The converter reads the 8 columns as a two-digit day, a two-digit month and a four-digit
        /// year; text in any other shape fails the conversion for the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataCreditoBeneficiario2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusMotivoOcorrenciaRateio2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaBeneficiario3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaBeneficiario3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteBeneficiario3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCorrenteBeneficiario3;

        /// <summary>
        /// Unlike the two amounts before it, this one sets no FieldAlign, so when written its
        /// padding falls to the library default.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario3;

        /// <summary>
        /// This filler is padded with '0' when written, unlike the other Brancos fields, which pad
        /// with spaces.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int DiasParaCreditoBeneficiario3;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataCreditoBeneficiario3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusMotivoOcorrenciaRateio3;

        /// <summary>
        /// Declared last, this field, TipoDeRegistro and the three bank codes take the final 16
        /// columns of the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialArquivo;

        /// <summary>
        /// The initializers apply to records built in code for writing; reading a line replaces
        /// them with the file's columns.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "237";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco2 = "237";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario3 = "237";
    }
}
