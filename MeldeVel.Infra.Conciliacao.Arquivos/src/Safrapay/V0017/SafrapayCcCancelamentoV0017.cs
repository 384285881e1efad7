/*
 * Maps a cancellation line of the same file onto fields in declaration order. The original sale's
 * NSU, date and installment come first, followed by the cancellation's own NSU, date and time. The
 * widths total 344 characters, matching the adjustment, header and trailer layouts.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayCcCancelamentoV0017
    {
        [FieldFixedLength(2), FieldAlign( AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign( AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign( AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2), FieldAlign( AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12), FieldAlign( AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        [FieldFixedLength(6), FieldAlign( AlignMode.Right, '0')]
        public string HoraCancelamento;

        [FieldFixedLength(1), FieldAlign( AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// Kept as text, so the 18 digits are never parsed as a number and keep their leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(18), FieldAlign( AlignMode.Right, '0')]
        public string IdTransacaoOriginal;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
        /// <summary>
        /// 252 filler characters fill columns 93 to 344 and bring the line up to the common record
        /// length.
        /// </summary>
        [FieldFixedLength(252), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
