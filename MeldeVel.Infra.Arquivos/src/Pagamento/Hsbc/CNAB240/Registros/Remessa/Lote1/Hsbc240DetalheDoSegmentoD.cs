/*
 * Lays out a segment-D detail line holding IdentificacaoContribuinte, CodigoDoPagamento,
 * MesCompetencia and three monetary amounts, which FileHelpers maps by position in declaration
 * order. Its 240 columns start with the same 14-column prefix as segments A and B.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240DetalheDoSegmentoD
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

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
        public string Segmento = "D";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 40–53: the integer is padded on the left with zeros to 14 digits.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoContribuinte;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoPagamento;

        /// <summary>
        /// Columns 58–63: six characters, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesCompetencia;

        /// <summary>
        /// Columns 64–102 hold three 13-column amounts back to back, each turned into text by
        /// TwoDecimalsConverter and then zero-padded on the left, like ValorDoPagamento in segment
        /// A.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorInss;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutrasEntidades;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAtualizacaoMonetaria;

        /// <summary>
        /// Blank filler over columns 103–240 ends the line.
        /// </summary>
        [FieldFixedLength(138)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
