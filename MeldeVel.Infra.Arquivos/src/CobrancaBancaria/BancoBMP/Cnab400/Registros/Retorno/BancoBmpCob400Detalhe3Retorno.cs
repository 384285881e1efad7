/*
 * Maps one type-3 detail line of a CNAB 400 return file, which carries up to three recipient
 * blocks for a single nosso número. A 43-column prefix is followed by three identical 117-column
 * blocks and a 6-column sequence, for 400 columns in total. Each block holds a bank, an agency, an
 * account with check digits, a percentage, a name, filler, a credit date and a status. Only the
 * credit dates are converted, using the four-digit-year ddMMyyyy format. All other values stay as
 * text.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros.Retorno
{
    /// <summary>
    /// As with the other records, the default exact-length mode requires 400-column lines, and
    /// fields map in declaration order.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class BancoBmpCob400Detalhe3Retorno
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FileHelpers.FieldFixedLength(16)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string IdentificacaoBanco;

        /// <summary>
        /// Columns 18–29. It is left-aligned and space-padded when written.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NossoNumero;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoRateio;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoValor;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The first recipient block starts at column 44. The blocks start at 44, 161 and 278, each
        /// spanning 3+5+1+12+1+15+40+27+3+8+2 = 117 columns.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBancoPrimeiroReceb;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoAgenciaPrimeiroReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoAgenciaPrimeiroReceb;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroContaCorrentePrimeiroReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoContaCorrentePrimeiroReceb;

        /// <summary>
        /// The 15 digits are kept as a string with no decimal converter, so callers must apply the
        /// scale themselves.
        /// </summary>
        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string PercentualSplitPrimeiroReceb;

        [FileHelpers.FieldFixedLength(40)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeEmpresaPrimeiroReceb;

        [FileHelpers.FieldFixedLength(27)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos1;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Zero;

        /// <summary>
        /// Uses a four-digit year, unlike the ddMMyy dates in the header and the type-1 detail. For
        /// example, "05032024" becomes 5 March 2024. Blanks or zeros in any of the three date
        /// fields fail the read of the whole line.
        /// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataCreditoPrimeiroReceb;

        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string StatusOcorrenciaPrimeiroReceb;

        /// <summary>
        /// The second block spans columns 161–277 and repeats the first block's field order and
        /// widths. A width change in one block must be mirrored in all three.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBancoSegundoReceb;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoAgenciaSegundoReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoAgenciaSegundoReceb;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroContaCorrenteSegundoReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoContaCorrenteSegundoReceb;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string PercentualSplitSegundoReceb;

        [FileHelpers.FieldFixedLength(40)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeEmpresaSegundoReceb;

        [FileHelpers.FieldFixedLength(27)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos2;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Zero2;

        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataCreditoSegundoReceb;

        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string StatusOcorrenciaSegundoReceb;

        /// <summary>
        /// The third block spans columns 278–394.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBancoTerceiroReceb;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoAgenciaTerceiroReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoAgenciaTerceiroReceb;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroContaCorrenteTerceiroReceb;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string DigitoContaCorrenteTerceiroReceb;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string PercentualSplitTerceiroReceb;

        [FileHelpers.FieldFixedLength(40)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeEmpresaTerceiroReceb;

        /// <summary>
        /// This filler is 27 wide, the same as the matching filler in the first and second blocks.
        /// This keeps the offsets of every field after it aligned.
        /// </summary>
        [FileHelpers.FieldFixedLength(27)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos3;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Zero3;

        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataCreditoTerceiroReceb;

        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string StatusOcorrenciaTerceiroReceb;

        /// <summary>
        /// Columns 395–400, the same position and width as SequencialRegistro in the header and the
        /// type-1 detail.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
