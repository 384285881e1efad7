/*
 * Maps the 240-character header line of this extract layout for FileHelpers, which assigns offsets
 * by declaration order: type at 0, layout at 1–3, file date at 4–11, the four period fields at 12,
 * 20, 28 and 36, then origin, destination, sequence number and filler. Only the file date is
 * converted. Every other field keeps its raw padding, because no FieldTrim is declared.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    [FixedLengthRecord()]
    public class EExtrato0HeaderV64
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Layout;

        /// <summary>
        /// This is the only date that gets converted, so eight characters that don't match yyyyMMdd
        /// fail the conversion of the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InicioPeridoPagamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FinalPeridoVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InicioPeridoVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FinalPeridoPagamento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Origem;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Destino;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(164)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
    }
}
