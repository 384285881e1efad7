/*
 * Defines segment C of a Bradesco 240-position multipayment batch as a FileHelpers fixed-length
 * record. It carries tax and deduction amounts plus the payee's agency and account. The field
 * widths add up to 240 characters: 14 for the fixed part, 3 blank, 75 for five amounts, 20 for
 * agency and account data, 15 for the INSS amount and 113 blank.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoC
    {
        #region Campos fixos
        /// <summary>
        /// The default of "237" fills all 3 positions, so the zero padding only matters if another
        /// code is assigned.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Numeric fields aligned right with '0' are left-padded with zeros to their width. For
        /// example, lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The sequence number has 5 positions, so values above 99999 do not fit the field.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "C";
        #endregion

        #region Campos variáves
        /// <summary>
        /// When left null, the blank filler fields come out as spaces padded to their width.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Each amount is written through TwoDecimalsConverter into 15 positions, zero-padded on
        /// the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIrrf;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIss;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrasDeducoes;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrosAcrescimos;

        /// <summary>
        /// Obrigatorio para impostos.
        /// Brancos para Vinculacao e Faturas.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        /// <summary>
        /// Obrigatorio para impostos.
        /// Brancos para Vinculacao e Faturas.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;

        /// <summary>
        /// Obrigatorio para impostos.
        /// Brancos para Vinculacao e Faturas.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        /// <summary>
        /// Obrigatorio para impostos.
        /// Brancos para Vinculacao e Faturas.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;

        /// <summary>
        /// Obrigatorio para impostos.
        /// Brancos para Vinculacao e Faturas.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaContaFavorecidoDigito;

        /// <summary>
        /// The INSS amount sits after the payee account fields rather than with the other amounts.
        /// The order of field declarations is the order of the columns in the file.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeInss;

        /// <summary>
        /// These 113 blanks complete the line to the full 240 positions.
        /// </summary>
        [FieldFixedLength(113)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
    }
}
