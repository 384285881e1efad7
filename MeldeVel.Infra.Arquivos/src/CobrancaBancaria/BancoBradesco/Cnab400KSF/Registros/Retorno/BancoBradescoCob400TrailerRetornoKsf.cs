/*
 * Maps the trailer line of the same CNAB400 return format, also 400 columns in declaration order.
 * It holds title counts and value totals for entries, settlements, write-offs, cancellations,
 * changes, rebates, protests and apportionment. Every count and total is kept as a string, and the
 * record itself does no arithmetic or decimal scaling. TipoDeRegistro defaults to "9" for writing,
 * where the header uses "0".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoKsf
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Operacao and TipoDeServico are the only int fields, so the line fails to convert if
        /// their columns are not numeric.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Right alignment with '0' pads a shorter value on its left when written; for example,
        /// "42" in these 8 columns becomes "00000042".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// The entry pair takes columns 58 to 62 and 63 to 74. For settlement, the value field (75
        /// to 86) comes before its quantity (87 to 91), which is the reverse order, so the two
        /// declarations must keep that sequence.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        /// <summary>
        /// Spans columns 189 to 362, which places ValorTitulosRateio at 363 to 377 and
        /// QuantidadeTituloRateio at 378 to 385.
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        /// A filler padded with spaces; its alignment only matters when a shorter non-blank value
        /// is written into its 9 columns (386 to 394).
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Occupies the last six columns, 395 to 400, the same position as in the header record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
