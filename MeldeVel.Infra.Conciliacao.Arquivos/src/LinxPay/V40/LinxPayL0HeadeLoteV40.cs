/*
 * Maps the batch header record with FileHelpers: four fields, 18 characters in declaration order.
 * DataMovimentacao is parsed as yyyyMMdd, and the two-character currency code stays as
 * space-padded text, so it is compared as a string.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayL0HeadeLoteV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimentacao; //Data 2

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string
            IdentificacaoMoeda; // 13 – Real (R$) 03 - Dólar (US$) 02 – Peso Argentino(ARS) 12 – Peso Chileno(CLP) 70 - Sol(PEN) 123 – Guarani(PYG) 17 – Peso Uruguaio(UYU)

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
