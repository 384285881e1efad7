/*
 * Describes the 240-character Segment B line that follows Segment A and carries the favoured
 * party's registration, address, due date and amounts. FileHelpers lays the fields out in
 * declaration order, and their widths add up to 240:
 * 3+4+1+5+1+3+1+14+30+5+15+15+20+8+2+8+15+15+15+15+15+4+11+4+1+1+1+8. The first five fields match
 * Segment A and differ only in the segment letter, so both record types can share a batch and
 * sequence counter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class SantanderPag240SegmentoB
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Three-character filler; empty text becomes spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Has no alignment attribute and a width of 1, so the value must be a single digit to fill
        /// the column exactly.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaooDoFavorecido;

        /// <summary>
        /// Fourteen characters zero-padded on the left, so a shorter CPF is prefixed with zeros to
        /// fill the slot.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjPuCpfFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoLocalDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        /// <summary>
        /// Right-aligned with spaces; an empty state comes out as two spaces.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Eight characters in day, month, four-digit year order, the same layout as Segment A's
        /// payment date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        /// Only the hour and minute go into these four characters; the date part of the DateTime is
        /// not written.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldConverter(ConverterKind.Date, "HHmm")]
        public DateTime HoraEnvioTed;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeHistoricoParaCredito;

        /// <summary>
        /// Left-aligned with '0' padding in a one-character slot, so an empty value is written as
        /// "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string EmissaoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TedInstituicaoFinanceira;

        /// <summary>
        /// Last eight columns; together with the fields above they bring the line to exactly 240
        /// characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
