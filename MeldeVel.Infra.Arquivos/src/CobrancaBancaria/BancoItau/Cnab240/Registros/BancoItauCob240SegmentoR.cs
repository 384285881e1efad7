/*
 * Maps one segment R line of a CNAB 240 file to a 240-character FileHelpers fixed-length record,
 * with the same leading columns as P and Q. It holds two discount date and amount pairs, a multa
 * code, date and value, and a 40-character text for the payer. Zero and blank filler fields fill
 * the rest of the line in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// Segmento R
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoR
    {
        #region atributos
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// "R" sits in column 14 and identifies this layout.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// Each discount pair is a zero, an 8-character date kept as text, and a 15-column amount
        /// through TwoDecimalsConverter. DataDesconto2 and its amount fill columns 18 to 41, and
        /// the third pair fills 42 to 65.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        /// <summary>
        /// CodigoMulta (column 66) and DataMulta (columns 67 to 74) come before ValorMulta. Unlike
        /// the discount amounts, ValorMulta gets no converter.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Kept as text and right-aligned with '0' padding, so zeros are added on the left. For
        /// example, "15" is written as thirteen zeros followed by "15".
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// InformacaoAoPagador, at columns 100 to 139, is left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoAoPagador;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaPagador;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Left alignment with '0' puts the padding after the value, so this field at columns 217
        /// to 228 fills with trailing zeros.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string Zeros5;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>
        /// The last nine blanks end the line at column 240.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
        #endregion

        #region construtores
        public BancoItauCob240SegmentoR() { }

        #endregion
    }
}
