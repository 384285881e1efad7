/*
 * Describes segment A of a CNAB 240 payment lot as a FileHelpers fixed-length record of 240
 * columns, written in field declaration order. It holds the favored account, the payment date and
 * the amounts. The first five fields match segments B and C: bank, lot, record type "3", sequence
 * number and the segment letter. In every one of them the segment letter sits at column 14. Dates
 * go through FileHelpers' date converter, and money fields go through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Febraban240SegmentoA
    {
        /// <summary>
        /// FieldHidden keeps this value out of the file, so FileHelpers neither reads nor writes
        /// it. It adds no columns, and the visible fields still total 240.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; //4

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; //1

        /// <summary>
        /// Five zero-padded digits, so 2 becomes "00002".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro; //5

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento; //2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Camara; //3

        /// <summary>
        /// The favored bank, branch and account numbers are zero-padded on the left. Their check
        /// digits are padded with spaces instead, so an empty digit stays blank rather than
        /// becoming "0".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido; //3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito; //1

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta; //1

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido; //30

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero; //20

        /// <summary>
        /// Parsed and written with the ddMMyyyy pattern: two-digit day, two-digit month and
        /// four-digit year. That fills exactly the eight columns of the field.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento; //8

        /// <summary>
        /// Defaults to "GALTAVEX", which fills all 3 columns.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX"; //3

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda; //15

        /// <summary>
        /// Stored as a decimal and formatted by TwoDecimalsConverter into 15 columns, zero-padded
        /// on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoPagamento; //15

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero; //20

        /// <summary>
        /// Unlike DataDoPagamento, this date is a plain string with zero padding. Leaving it empty
        /// writes eight zeros instead of a formatted date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento; //8

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorRealDoPagamento; //15

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2; //40

        /// <summary>
        /// The three purpose fields take 2, 5 and 2 columns and are right-aligned with spaces, so
        /// unused ones stay blank.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc; //2

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed; //5

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar; //2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //3

        /// <summary>
        /// A single zero-padded column, so an empty value is written as "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido; //1

        /// <summary>
        /// Fills columns 231–240, left-aligned with spaces.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias; //10

    }
}
