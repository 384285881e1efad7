/*
 * Describes the 240-character L segment detail line, which holds duplicata, financing, repricing,
 * fine, discount and protest data. Only the record type "3" and segment code "L" have defaults.
 * Columns 1 to 17 follow the same layout as the P and Q segments, and column 14 is what tells them
 * apart.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// Fields are written in declaration order. The widths add up to exactly 240, and ExactLength
    /// rejects lines of any other length. The record type and segment code are declared last, so
    /// they fill columns 8 and 14.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBTGCob240SegmentoL
    {
        #region Segmento L 

        /// <summary>
        /// Columns 1 to 7 use the same widths and zero padding as the first two fields of the batch
        /// header.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Fixed at column 8. Readers that tell segments apart must look here and at column 14.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //Tipo de registro,.Code: 3

        /// <summary>
        /// Columns 9 to 13 give the line's position in its batch, so 12 becomes "00012".
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// No alignment attribute, and the width is 1, so the default "L" fills column 14 exactly.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "L"; //Segmento do registro.Code: L

        /// <summary>
        /// Column 15 is a one-space filler before the code in columns 16 and 17.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        #region Dados da duplicata L002

        /// <summary>
        /// Columns 18 to 32 are left-aligned, so a short number is followed by spaces rather than
        /// led by zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDuplicata;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContrato;

        /// <summary>
        /// The issue date is at columns 43 to 50 and the financing date at 51 to 58. As
        /// non-nullable DateTime fields they always write eight digits, "01010001" when unset.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime EmissaoTitulo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Financiamento;

        /// <summary>
        /// Columns 59 to 73 take their text from TwoDecimalsConverter. The two rates after it use
        /// FourDecimalConverter, 8 columns each, at 74 to 89.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(8)]
        [FieldConverter(typeof(FourDecimalConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaVendedor;

        [FieldFixedLength(8)]
        [FieldConverter(typeof(FourDecimalConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaComprador;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoedaVendedor;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoedaComprador;

        /// <summary>
        /// Maturity dates are at 94 to 101 and 102 to 109, followed by one- and two-column codes
        /// through column 117.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoTitulo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoFinal;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoVencimentoPasela;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodPrasoVencimento;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantParcelas;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaPagamento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Equalizacao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeEqualizacao;

        /// <summary>
        /// Repricing dates are at 118 to 133, then periodicity at 134 and 135.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRepactuacao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRepactuacaoFinal;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodicidadeRepactuacao;

        /// <summary>
        /// The fine code is at 136, its date at 137 to 144, and its amount at 145 to 159 as a
        /// zero-padded string with no decimal converter.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataMulta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Multa;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto;
        /// <summary>
        /// The discount date is at 161 to 168, after the code at 160, and the amount at 169 to 183
        /// is also a string.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Desconto;

        /// <summary>
        /// The extension date is at 184 to 191, followed by the new rates at 192 to 207 via
        /// FourDecimalConverter.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoProrrogacao;

        [FieldFixedLength(8)]
        [FieldConverter(typeof(FourDecimalConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal NovaTaxaVendedor;

        [FieldFixedLength(8)]
        [FieldConverter(typeof(FourDecimalConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal NovaTaxaComprador;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string pagamentoIof;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrazoDebito;

        //Protesto

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        /// <summary>
        /// Columns 212 and 213 are padded with spaces, whereas segment P pads DiasProtesto with
        /// zeros: "5" is "5 " here and "05" there.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left)]
        public string DiasProtesto;

        /// <summary>
        /// Columns 214 to 228, then the species code at 229 and 230.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>
        /// Columns 231 to 240 end the line. Any width change above must be taken from here to keep
        /// the 240 that ExactLength needs.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        #endregion

        #endregion
    }
}
