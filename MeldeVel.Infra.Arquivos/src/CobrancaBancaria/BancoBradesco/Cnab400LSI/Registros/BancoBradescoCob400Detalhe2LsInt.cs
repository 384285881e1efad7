/*
 * Maps a type-2 detail line of 400 positions. It holds four 80-position message lines and two
 * further discount date and amount pairs. Then come the carteira number, agency, account and
 * NossoNumero, and the line ends with the six-position sequence number. Field order defines the
 * positions, as in the type-1 record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe2LsInt
    {
        /// <summary>
        /// Defaults to "2", the type marker this line carries in position 1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Kept as a string, so the caller formats the date; an empty value is written as zeros.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Seven positions of filler, space-padded by the default left alignment.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ContaCorrenteDigito;
        /// <summary>
        /// Twelve zero-padded positions, the same width as NossoNumero in the type-1 record.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Positions 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
