/*
 * Maps the 400-character line of type 4, which carries a NotaFiscal number, its amount, its issue
 * date and a 44-character ChaveAcesso, followed by 313 blank columns (82 to 394) and the sequence
 * number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe4Ixmevik
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof (TwoDecimalsConverter))]
        public decimal ValorNota;

        /// <summary>
        /// Eight columns with a four-digit year (ddMMyyyy), unlike the six-column ddMMyy dates in
        /// the other records.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso;

        [FieldFixedLength(313)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
