/*
 * Maps an 18-character batch header line: a 2-character type, a yyyyMMdd date that must parse or
 * the line fails, a 2-character space-filled code and a 6-digit sequence.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayL0HeadeLoteV16E {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimentacao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left,' ')]
        public string IdentificacaoMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
