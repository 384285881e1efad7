/*
 * Describes the 240-character P segment detail line, which carries the account, title identifiers,
 * due date, amount, interest, discount, IOF, abatement, protest and write-off terms. Only the
 * record type "3" and segment code "P" have defaults. Columns 1 to 17 are laid out like the L and
 * Q segments.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// The widths add up to 240 in declaration order, and ExactLength enforces this on read. The
    /// record type and segment code fill columns 8 and 14.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBTGCob240SegmentoP
    {
        #region Segmento P 

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Fixed at column 8. The same "3" appears in segments Q and L, so only column 14 tells
        /// them apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //Tipo de registro,.Code: 3

        /// <summary>
        /// Columns 9 to 13 give the line's position in its batch, zero-padded to five digits.
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Width 1 with no alignment. The default "P" occupies column 14.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P"; //Segmento do registro.Code: P

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// Columns 16 and 17, after the one-space filler at 15.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// Columns 18 to 37 use the same widths as the batch header's columns 54 to 73.
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string AgDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string ContaDigito;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string Ag_ContaDigito;
        /// <summary>
        /// Columns 38 to 57 are left-aligned with spaces, so no leading zeros are added.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NossoNumero;

        /// <summary>
        /// Columns 58 to 62 are one-character codes. Zero or space padding matters only when a
        /// value is left empty.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDocumento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string DistribuicaoBoleto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 78 to 85. Because this is a non-nullable DateTime, an unset value writes
        /// "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 86 to 100 go through TwoDecimalsConverter. ValorDesconto1, ValorIof and
        /// ValorAbatimento use the same converter and width.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string AgCobDigito;
        #region Especie do titulo

        /// <summary>
        /// Columns 107 and 108, after the collecting agency at 101 to 105 and its digit at 106.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        #endregion

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string Aceito;

        /// <summary>
        /// Columns 110 to 117 hold a DateTime, whereas DataJuros and DataDesconto1 are zero-padded
        /// strings that accept any eight digits.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>
        /// Columns 127 to 141 are a string and do not go through the decimal converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;

        //CODIGO DE DESCONTOS

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;

        /// <summary>
        /// Columns 143 to 150, then the discount value at 151 to 165.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        /// <summary>
        /// IOF is at 166 to 180 and abatement at 181 to 195.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 196 to 220 are free text padded with spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string UsoDaEmpresa;

        //Protesto

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        /// <summary>
        /// Columns 225 to 227 are left-aligned, so "30" is written as "30 ".
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left)]
        public string DiasParaBaixaDevolucao;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        /// <summary>
        /// Column 240 is the last. With no filler at the end, widening any field means shrinking
        /// another.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left)]
        public string AutorizaPagtoParceial;

        #endregion
    }
}
