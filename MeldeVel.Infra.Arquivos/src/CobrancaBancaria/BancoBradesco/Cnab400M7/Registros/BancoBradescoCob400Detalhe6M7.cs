/*
 * Maps one 400-character line of record type 6, which FileHelpers reads and writes in field order
 * and rejects at any other length: 1 + 3 + 5 + 7 + 12 + 1 + 1 + 1 + 25 + 8 + 330 + 6 = 400.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe6M7
    {
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "6";

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UtilizaChequeEspecial;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ConsultaSaltoAposVencimento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroIdentificacaoContrato;
        /// <summary>
        /// Parsed and formatted as day, month and four-digit year in positions 57 to 64; because
        /// the field is a non-nullable DateTime, it is always written.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// This filler keeps the line at 400 characters, so widening any earlier field requires
        /// shortening this one by the same amount.
        /// </summary>
        [FieldFixedLength(330)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
