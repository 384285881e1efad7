/*
 * Maps the last line of the Pix return file: record type "9", operation, service type, ISPB, file
 * control, record count, filler and a six-digit sequence, with widths summing to 750.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCobPix750TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro ="9";

        /// <summary>
        /// Operacao and TipoDeServico are ints, so reading parses digits and writing zero-fills;
        /// for example, 5 becomes "05" in the two-character service type. Non-numeric text here
        /// fails the read.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ispb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ControleDoArquivo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(712)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The closing sequence is named SequencialRegistro here instead of SequencialArquivo, but
        /// it occupies the same columns 745–750.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
