/*
 * Maps segment G of a 240-character detail record for the FileHelpers fixed-length engine, where
 * each public field takes the next FieldFixedLength columns in declaration order. Field order and
 * widths are therefore the layout itself. The first 17 columns repeat the prefix shared with
 * segments H and Y, and the rest carry the barcode fields, the payee, due date, amounts,
 * collection data, first discount and protest terms.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// Widths sum to 17 + 44 + 179 = 240, so resizing any field without offsetting another shifts
    /// every later column.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediDetalheLoteSegmentoG
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;

        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoRegistroNoLote;

        /// <summary>
        /// Column 14, after 3 + 4 + 1 + 5 columns, defaulting to G; segments H and Y put their
        /// letter in the same column.
        /// </summary>
        [FieldFixedLength(01)]
        public String CodigoDoSegmento = "G";

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos1;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDeMovimento;

        /// <summary>
        /// Columns 18 to 61, from this field through CampoLivre, add up to 3 + 1 + 1 + 4 + 10 + 25
        /// = 44 characters, in the boleto barcode's order of bank, currency, check digit, due-date
        /// factor, value and free field.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroBancoCamaraCompensadora;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMoedaCodigoBarras;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Dac;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String FatorVencimento;

        /// <summary>
        /// Kept as 10 characters of text with no decimal converter, unlike ValorNominalTitulo.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Valor;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String CampoLivre;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoCedente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricaoCedente;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String NomeCedente;

        /// <summary>
        /// Columns 108 to 115, parsed with the exact pattern yyyyMMdd into a non-nullable DateTime.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorNominalTitulo;

        /// <summary>
        /// Same width as the amounts, but read through FiveDecimalsConverter rather than
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public Decimal QuantidadeMoeda;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 CodigoMoeda;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String NumeroDocumentoCobranca;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobranca;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobrancaDigito;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String PracaCobranca;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 CarteiraCobranca;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 EspecieTitulo;

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime EmissaoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal JurosDeMora;

        /// <summary>
        /// Declared nullable, unlike the other Int32 codes, so it can hold no value where those
        /// default to 0.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32? Codigo1Desconto;

        /// <summary>
        /// Plain 8-character text with no date converter, unlike DataVencimento and EmissaoTitulo,
        /// so this column is never parsed as a date.
        /// </summary>
        [FieldFixedLength(08)]
        public String Data1Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal Valor1Desconto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 CodigoProtesto;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroDiaProtesto;

        [FieldFixedLength(08)]
        public String DataLimiteProtesto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoJurosMora;
    }
}
