/*
 * Lays out a 400-character line marked "3": a 43-column lead-in, then one 117-character block
 * repeated for a first, second and third receiver, then the six-digit sequence. Each block holds
 * bank code, agency and its digit, account and its digit, a 15-character split percentage, a
 * 40-character company name, 37 spaces and three zero-filled characters. FileHelpers places fields
 * by declaration order, so the three blocks keep identical field order and widths to stay aligned.
 * Adding a fourth receiver would push the line past 400 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoBmpCob400Detalhe3
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The lead-in spans columns 2–43: IdentificacaoBeneficiario at 2–17, NossoNumero at 18–29,
        /// CodigoRateio at 30, TipoValor at 31 and Brancos at 32–43.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoBeneficiario;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoValor;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The first receiver block starts here and covers columns 44–160.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoPrimeiroReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaPrimeiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaPrimeiroReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrentePrimeiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrentePrimeiroReceb;

        /// <summary>
        /// A string with no converter, so the caller formats the percentage as digits; right '0'
        /// alignment pads it, turning "5000" into "000000000005000".
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitPrimeiroReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresaPrimeiroReceb;

        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BrancosPrimeiroReceb;

        /// <summary>
        /// Zero, Zero1 and Zero2 each close a block with three right-aligned, zero-filled
        /// characters.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero;

        /// <summary>
        /// The second receiver block covers columns 161–277, with the same widths as the first.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoSegundoReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaSegundoReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaSegundoReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteSegundoReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrenteSegundoReceb;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitSegundoReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresaSegundoReceb;

        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero1;

        /// <summary>
        /// The third receiver block covers columns 278–394, ending just before the sequence.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoTerceiroReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaTerceiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaTerceiroReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteTerceiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrenteTerceiroReceb;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitTerceiroReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeEmpresaTerceiroReceb;

        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero2;

        /// <summary>
        /// Columns 395–400; a sequence of 3 becomes "000003".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
