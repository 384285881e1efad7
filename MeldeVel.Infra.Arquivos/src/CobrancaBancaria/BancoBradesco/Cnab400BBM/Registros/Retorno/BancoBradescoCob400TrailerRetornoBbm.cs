/*
 * Maps the trailer line of a Bradesco CNAB400 return file. It holds count and amount pairs for
 * entries, settlements, write-offs, cancellations, changes, rebates, protests and apportionment.
 * FileHelpers places the columns by declaration order and width, so moving or resizing a field
 * shifts every field after it. Apart from Operacao and TipoDeServico, all of these values are
 * strings, so reading does no numeric conversion and callers must parse them themselves.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoBbm
    {
        /// <summary>
        /// Record type "9" marks the trailer, as "0" marks the header.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Operacao and TipoDeServico are the only int fields here, so a non-digit character in
        /// these columns makes the read fail.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This count is eight digits wide and right-aligned with '0', so on write 42 becomes
        /// "00000042".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        /// <summary>
        /// The simple-collection total gets 14 columns, wider than the 12 used by each occurrence
        /// amount further on.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        [FieldFixedLength(174), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The apportionment amount takes 15 columns and its count 8, wider than the 12 and 5 used
        /// by the occurrence pairs above.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        /// This filler is right-aligned with spaces, unlike the left-aligned filler blocks before
        /// it.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Six digits, right-aligned with '0', so 3 is written as "000003".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
