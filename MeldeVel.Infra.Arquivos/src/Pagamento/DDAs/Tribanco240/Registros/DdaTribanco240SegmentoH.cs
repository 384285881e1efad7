/*
 * Maps a 240-character segment H line with FileHelpers, carrying the guarantor, the second and
 * third discounts, the fine, the rebate and a free-text note. Field order sets the positions, so
 * reordering or resizing a field shifts every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240SegmentoH
    {
        //"CodDoBancoNaCompensacao"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        //"Lote"
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Uses the same "3" record type and 17-character prefix as segment G; only
        /// CodigoDoSegmento differs.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "H";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacadorAvalista;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacadorAvalista;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacadorAvalista;
        /// <summary>
        /// Each discount slot takes a code, a date as text and a value, for 1+8+15 = 24 characters.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo2Desconto;
        [FieldFixedLength(8)]
        public string Data2Desconto;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor2Desconto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo3Desconto;
        [FieldFixedLength(8)]
        public string Data3Desconto;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3Desconto;
        /// <summary>
        /// Unlike the discount codes, the fine code is a string, so its single character is written
        /// as given, with a zero as padding only when empty.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        [FieldFixedLength(8)]
        public string DataMulta;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        /// <summary>
        /// Starts at position 161, since 17+1+15+40+24+24+24+15 = 160 characters precede it.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;
        /// <summary>
        /// Ends the line at position 240; a change to any width above must be balanced here or in
        /// the reserved field.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Informacao;

    }
}
