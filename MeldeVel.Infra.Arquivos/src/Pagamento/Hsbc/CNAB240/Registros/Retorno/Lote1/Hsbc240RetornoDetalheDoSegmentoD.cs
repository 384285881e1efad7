/*
 * Describes the 240-character segment D line. After the shared 14-character prefix with letter "D"
 * and 25 blanks come a contributor identification, a payment code and a six-character competence
 * month. Three monetary values and a 25-character bank authentication number follow, then 113
 * blanks pad the line to full width.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote1
{
    [FixedLengthRecord]
    public class Hsbc240RetornoDetalheDoSegmentoD
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "D";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoContribuinte;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesCompetencia;

        /// <summary>
        /// The three value columns are consecutive 13-character fields at characters 64–76, 77–89
        /// and 90–102. Each is converted by TwoDecimalsConverter and zero-padded on the left, with
        /// no blank gap between them.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorInss;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasEntidades;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;

        /// <summary>
        /// Kept as a string, so a 25-digit number too long for the integer types used here still
        /// keeps its leading zeros.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutenticacaoBancaria;

        [FieldFixedLength(113)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
