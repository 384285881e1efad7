/*
 * Maps one Banco do Brasil DDA segment G line for FileHelpers, which reads the fields in the order
 * declared here. Their widths add up to 240, the full CNAB 240 line, so inserting, removing or
 * resizing a field shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [FixedLengthRecordAttribute()]
    public class DdaBancoDoBrasilSegmentoG
    {
        #region "Campos Obrigatórios"


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// The initializer applies only to records built in code; when a line is read, the value
        /// comes from the file.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";


        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        /// <summary>
        /// Same as TipoDeRegistro: "G" is the value for new records, and a read record takes the
        /// character in the line.
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "G";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        /// <summary>
        /// The full 44-digit bar code.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoCedente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeCedente;

        /// <summary>
        /// Parsed by FileHelpers with "ddMMyyyy"; a value that is not a valid date fails the
        /// conversion for the whole line, as does EmissaoTitulo.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public DateTime DataVencimento;

        /// <summary>
        /// Amounts are 15-digit fields with no separator, read through TwoDecimalsConverter;
        /// QuantidadeMoeda uses FiveDecimalsConverter instead.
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

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public DateTime EmissaoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;

        /// <summary>
        /// Nullable, so a caller can map a missing code to a default such as zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo1Desconto;

        /// <summary>
        /// Kept as raw text, unlike DataVencimento, so a caller can test it for an all-zero date
        /// before parsing; DataLimiteProtesto is kept the same way.
        /// </summary>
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

        [FieldFixedLength(8)]
        public string DataLimiteProtesto;

        /// <summary>
        /// The one trailing blank brings the line to 240 characters.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
        #endregion
    }
}
