/*
 * Maps the trailer record that closes a Bradesco CNAB400 return file with FileHelpers, which reads
 * and writes the fields in the order they are declared. Each field's position is therefore the sum
 * of the lengths declared before it, and reordering or resizing one shifts every field after it.
 * Counts and amounts stay as raw digit strings, so callers must parse them and apply any decimal
 * scaling.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoM7
    {
        /// <summary>
        /// "9" is only the default for a new instance; when a line is read, this field takes the
        /// file's own value.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Declared as int, so non-digit text in this column makes the read fail. On write, right
        /// alignment with '0' pads 1 to "1" and TipoDeServico 1 to "01".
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
        /// On write, right alignment pads on the left, so a count of 15 in this eight-character
        /// field becomes "00000015".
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

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        /// <summary>
        /// With left alignment the '0' padding is added after the value on write, so "123" here
        /// becomes "123000000000". The other fields set to AlignMode.Left with '0' behave the same
        /// way.
        /// </summary>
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
        /// A 174-character run of spaces between the protest totals and the rateio fields.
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
        /// Right alignment with a space pad puts the spaces before any value.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Six-digit line counter; on write, 42 becomes "000042".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
