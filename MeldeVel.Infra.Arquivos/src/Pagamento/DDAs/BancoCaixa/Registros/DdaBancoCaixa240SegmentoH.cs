/*
 * Maps the 240-character segment H detail line for FileHelpers in declaration order, and the
 * widths add up to 240. It carries the SacadorAvalista inscription and name up to column 73.
 * Columns 74–240 hold the second and third discount slots, the fine, the rebate, NossoNumero, a
 * reserved block and free text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro segmento H - DDA - Banco Caixa Econômica
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixa240SegmentoH
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;

        /// <summary>
        /// The segment letter "H" is at position 14, after the record type "3" at position 8.
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "H";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 16–17 hold the movement code in the same place as in segment G, so both layouts
        /// share their first 17 columns.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacadorAvalista;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricaoSacadorAvalista;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacadorAvalista;

        #region Campos que não são preenchidos
        /// <summary>
        /// Each discount slot has a one-digit int? code that can be null, an eight-character date
        /// kept as plain text, and a 15-character amount through TwoDecimalsConverter. Slot 2 fills
        /// columns 74–97 and slot 3 fills 98–121.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo2Desconto;
        
        [FieldFixedLength(8)]
        public string Data2Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Valor2Desconto;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo3Desconto;
        
        [FieldFixedLength(8)]
        public string Data3Desconto;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3Desconto;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        
        [FieldFixedLength(8)]
        public string DataMulta;

        /// <summary>
        /// Columns 131–145 hold this amount. ValorAbatimento at 146–160 uses the same two-decimal
        /// converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        /// <summary>
        /// Columns 201–240 are the last 40 characters, and right alignment pads shorter text with
        /// leading blanks.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Informacao;
        #endregion
    }
}
