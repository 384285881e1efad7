/*
 * Maps one 240-character segment G detail line of the CNAB240 DDA file to public fields that
 * FileHelpers reads or writes in declaration order, and the widths add up to 240. Right alignment
 * with '0' pads on the left with zeros, so a batch number 1 becomes "0001". Right alignment with '
 * ' pads text on the left with blanks. Dates go through the ddMMyyyy converter, and amounts go
 * through the decimal converter named on each field.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro segmento G - Dda - Banco Caixa
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixa240SegmentoG
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        /// <summary>
        /// Positions 8 and 14 hold the record type "3" and the segment letter, after the batch number
        /// and the record sequence number.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "G";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 16–17 hold the movement code. The bar code then fills columns 18–61, and a
        /// shorter value is zero-padded on the left up to 44 digits.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarra;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoCedente;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;
        
        /// <summary>
        /// Columns 78–107 hold the name. Because it is right-aligned with blanks, a 10-letter name
        /// gets 20 leading spaces.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeCedente;
        
        /// <summary>
        /// Columns 108–115 hold the date as day, month and four-digit year with no separators. On
        /// reading, text that does not match this pattern is not parsed as a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataVencimentoTitulo;

        /// <summary>
        /// Columns 116–130 are read and written by TwoDecimalsConverter rather than by default
        /// decimal formatting. QuantidadeMoeda uses FiveDecimalsConverter instead.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNominalTitulo;
        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal QuantidadeMoeda;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoMoeda;
        

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumentoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDigito;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string PracaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CarteiraCobranca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int EspecieTitulo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime EmissaoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;
        
        /// <summary>
        /// Column 205 is an int?, so this field can be null instead of holding a number. The
        /// discount date after it is plain text, so the caller supplies its eight characters
        /// already formatted.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo1Desconto;
        
        [FieldFixedLength(8)]
        public string Data1Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor1Desconto;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoProtesto;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDiaProtesto;

        /// <summary>
        /// Columns 232–239 are kept as plain text, like Data1Desconto, and the single blank at
        /// column 240 ends the line.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataLimiteProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}
