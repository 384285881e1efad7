/*
 * Lays out a segment "S" detail line. It holds three print-related codes of one or two digits and
 * a 100-column message, then 119 spaces to reach 240 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob240SegmentoS1
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// The letter "S" in column 14 distinguishes this line from the other record-type "3"
        /// segments.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Two digits, so "5" becomes "05".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MensagemParaReciboPagador;

        /// <summary>
        /// Free text in columns 22–121, left-aligned.
        /// </summary>
        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(119)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
