/*
 * Maps the same 240-position segment O layout as ItauPag240PixSegmentoO for FileHelpers, field for
 * field. Here the due date and payment date are zero-filled eight-character text rather than
 * DateTime, so no date conversion runs on them. The hidden Sequencia field gives each instance a
 * number outside the line. Several fields carry the CampoObrigatorio marker.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoORetorno
    {
        /// <summary>
        /// FieldHidden excludes this from the fixed-width text, so it changes no column offsets.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five digits with zero fill, so record 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "O";

        [CampoObrigatorio]
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Nome;

        /// <summary>
        /// Kept as text, so no date parsing happens and the value stays as read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoVencimento;

        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string MoedaTipo = "REAL";

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadeDaMoeda;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        /// <summary>
        /// Text, like the due date; a shorter value is zero-filled on the left to eight positions.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// The converter produces the text, and the zero alignment fills it on the left to 15
        /// positions.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Right-aligned with spaces in nine positions.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroNotaFiscal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(15)]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Last ten positions, 231 to 240, ending the 240-character line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
