/*
 * Describes an 18-character fixed-width batch header line for FileHelpers. Read in declaration
 * order, it holds a 2-character record type, a yyyyMMdd date, a space-padded 2-character code and
 * a 6-digit zero-padded sequence.
 */
using System;

using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    [FixedLengthRecord()]
    public class LinxPayL0HeadeLoteV402
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimentacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
