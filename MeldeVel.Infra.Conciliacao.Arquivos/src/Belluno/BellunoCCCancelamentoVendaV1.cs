/*
 * Maps one fixed-width cancellation line onto FileHelpers fields read in declaration order:
 * 2+15+12+8+6+6, 49 characters in all. AllowVariableLength lets a line differ from that total
 * width.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoCCCancelamentoVendaV1
    {

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Parsed with the yyyyMMdd format, so eight characters that don't fit it make FileHelpers
        /// fail on the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
