/*
 * Maps a 240-character segment J detail line to FileHelpers fields in declaration order. The line
 * carries a 44-character barcode, due and payment dates and four amounts. Dates go through the
 * built-in date converter with ddMMyyyy, and amounts go through TwoDecimalsConverter. The
 * resulting text is then padded to the field width. The widths sum to 240, so any change must keep
 * that total for ExactLength.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoJ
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
        /// Five digits zero-filled, so the twelfth record in a batch is written as 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                                    // Número Sequencial deste registro no lote
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "J";                                         // fixo "J"


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;                       

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucao;                       


        /// <summary>
        /// Occupies positions 18-61, and shorter input is padded with leading zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;                                     // 44

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCedente;

        /// <summary>
        /// The ddMMyyyy pattern yields exactly 8 characters, matching the width, at positions
        /// 92-99.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;                                    // Data de Vencimento ddmmyyyy

        /// <summary>
        /// The converter output is right-aligned and zero-filled to 15 characters at 100-114. The
        /// discount and interest fields that follow take 115-129 and 130-144.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDesconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorMoraMulta;

        /// <summary>
        /// Positions 145-152, using the same 8-character pattern as the due date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;                                    // Data de Pagamento ddmmyyyy

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorPagamento;

        /// <summary>
        /// Positions 168-182. An empty value comes out as fifteen zeros through the padding.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;                                          // Preencher com Brancos

        /// <summary>
        /// Positions 203-222, right-aligned and zero-filled.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;                                       // Nosso Número

        /// <summary>
        /// Positions 223-230. Together with Ocorrencias at 231-240, it closes the line at 240.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                                          // Preencher com Brancos

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;                                          // Ocorrências do Pagador
    }
}
