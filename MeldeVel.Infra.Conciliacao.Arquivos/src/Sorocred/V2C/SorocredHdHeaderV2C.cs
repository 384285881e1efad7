/*
 * Maps the first line of a V2C fixed-width file, 180 characters wide like the detail and trailer
 * layouts. Only DataArquivo is converted, from ddMMyyyy text to a DateTime. DataDoMovimento and
 * the other fields stay as strings.
 */
using FileHelpers;

using System;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    [FixedLengthRecord]
    public class SorocredHdHeaderV2C
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Empresa;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeArquivo;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoArquivo;

        /// <summary>
        /// FileHelpers parses exactly this pattern, day then month then four-digit year. It raises
        /// a conversion error for the record when the eight characters do not form a valid date.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDoMovimento;

        [FieldFixedLength(128), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
