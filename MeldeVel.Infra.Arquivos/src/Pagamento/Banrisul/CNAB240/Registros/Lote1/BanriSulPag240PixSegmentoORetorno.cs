/*
 * Mirrors the segment "O" layout to read segment "O" lines from a Banrisul return file, position
 * for position over 240 characters. Compared with the outgoing layout, the due date is parsed as a
 * day-month-year date and the payment amount stays a raw 15-character string. Most required-field
 * markers are absent; only the segment letter keeps one. Sequencia is hidden and lets a reader
 * keep line order without taking any position.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BanriSulPag240PixSegmentoORetorno
    {
        [FieldHidden] public int Sequencia;

        [FieldFixedLength(3)]
        public string CodigoDoBanco = "041";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequenciaDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDoSegmento = "O";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaAlteracao;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionaria;

        /// <summary>
        /// Read as an eight-character date in day, month, four-digit year order, while the outgoing
        /// layout keeps this as a string.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// Kept as the raw zero-padded text, so any conversion to an amount happens after the line
        /// is read.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDoPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        public string NossoNumero;

        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
        
        /// <summary>
        /// The last 10 positions of the line, holding the occurrences the bank reports back for
        /// this payment.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
