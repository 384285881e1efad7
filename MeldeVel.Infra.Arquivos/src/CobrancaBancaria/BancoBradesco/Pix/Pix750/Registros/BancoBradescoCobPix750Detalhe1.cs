/*
 * Maps one 750-character detail line of type "1" in an outgoing Pix charge file to fields that
 * FileHelpers reads and writes in declaration order, with no gaps between them. The widths add up
 * to 750 (1+2+14+4+20+4+77+1+2+35+15+8+1+4×17+1+2+14+140+140+1+60+134+6). Under ExactLength,
 * FileHelpers rejects a line of any other length, so widening one field means shrinking the filler
 * Brancos2 by the same amount. On write, each column is padded by its FieldAlign setting: codes
 * and counters are right-aligned with '0', and text is left-aligned with spaces.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe1
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCobranca;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        /// <summary>
        /// Kept as text rather than a date, so it is written exactly as given, left-padded with
        /// zeros to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string DataExpiracao;

        /// <summary>
        /// Written as two-digit day, two-digit month and four-digit year with no separators,
        /// filling all 8 characters. A field never assigned keeps DateTime's default value and is
        /// written as that value.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// The field is one character wide, so an empty value is padded out to "S".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'S')]
        public string AceitoAposVencimento;

        /// <summary>
        /// Each of the four money fields goes through TwoDecimalsConverter before being zero-padded
        /// on the left to 17 characters. A field never assigned holds 0.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Like AceitoAposVencimento, this one-character field pads an empty value to "N".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'N')]
        public string PermiteAlterarValor;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string SolicitacaoPagador;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'N')]
        public string PagamentoMultiplus;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoPsp;

        /// <summary>
        /// Filler that brings the record to exactly 750 characters. Resize it whenever another
        /// width changes.
        /// </summary>
        [FieldFixedLength(134), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Occupies the last 6 positions (745-750) and is padded on the left with zeros, so "3" is
        /// written as "000003".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
