/*
 * Maps the outgoing file's 750-character type "2" line. It carries two name/value text pairs and a
 * 35-character IdentificadorDocumento, shaped like the one in the type "1" record.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe2
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Nome;

        [FieldFixedLength(200), FieldAlign(AlignMode.Left, ' ')]
        public string Valor;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Nome2;

        [FieldFixedLength(200), FieldAlign(AlignMode.Left, ' ')]
        public string Valor2;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoErro;

        /// <summary>
        /// Filler sized so the widths sum to 750: 1+35+50+200+50+200+30+172+6+6.
        /// </summary>
        [FieldFixedLength(172), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Unlike the other records, this one ends with two 6-digit counters. SequencialArquivo
        /// sits at positions 739-744 and SequencialArquivoDetalhe at 745-750.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivoDetalhe;

    }
}
