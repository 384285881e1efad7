/*
 * Maps a 240-character segment O detail line to FileHelpers fields in declaration order. The line
 * carries a 44-character barcode, a 30-character name, two dates and one payment amount. Up to
 * position 91 it mirrors the J layout. It has no discount or interest amounts, so the payment
 * value moves to 108-122, and a 68-character filler keeps the widths at 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoO
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;                               // Código do Banco

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                                             // Número Sequencial do Lote inicia com 0001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";                                          // 3

        /// <summary>
        /// Zero-filled to five digits, so 7 is written as 00007.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                                    // Número Sequencial deste registro no lote
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "O";                                         // fixo "O"


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;                       // Código de Movimento 0 = Inclusão 5 = Liquidação Normal

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucao;


        /// <summary>
        /// Positions 18-61, padded with leading zeros when shorter.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;                                     // 44

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeConcessionaria;

        /// <summary>
        /// Both dates use the 8-character ddMMyyyy pattern, with the due date at 92-99 and the
        /// payment date at 100-107.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;                                    // Data de Vencimento ddmmyyyy

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;                                    // Data de Pagamento ddmmyyyy

        /// <summary>
        /// TwoDecimalsConverter output, right-aligned and zero-filled to 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorPagamento;

        /// <summary>
        /// Positions 123-138, left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;                                          // Preencher com Brancos

        /// <summary>
        /// Positions 143-162, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;                                       // Nosso Número

        /// <summary>
        /// Spaces across 163-230, leaving 231-240 for the occurrences field.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                                          // Preencher com Brancos

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;                                          // Ocorrências do Pagador
    }
}
