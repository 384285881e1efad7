/*
 * Maps one fixed-length detail line of segment "N" for a tax item to FileHelpers, in declaration
 * order. A 17-character leading block carries the bank code, lot, record type "3", sequence, the
 * letter "N", the movement type and the instruction. The tax data follows: document numbers,
 * taxpayer, payment date and amount, tax code 22, revenue code, company registration, due date,
 * several identifiers, the reference month, the installment, and the revenue, fine and interest
 * amounts. The widths sum to 240. Only fields are mapped, so the ValorJuros property never becomes
 * a column of its own.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4
{
    [FixedLengthRecord]
    public class Tribanco240SegmentoN4GareSp
    {
        #region Cabeçalho do Arquivo

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "634";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        #endregion Cabeçalho do Arquivo

        /// <summary>
        /// Here the document numbers have no FieldAlign, so they use the default left alignment
        /// padded with spaces.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;


        /// <summary>
        /// Preset, and already two digits, so it is written as is with no padding.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int Tributo = 22; //22-GARE-SP

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// Two characters wide, unlike the one-digit registration type in the batch headers, and
        /// zero-padded, so type 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNumeroDeclaracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtivaEtiqueta;

        /// <summary>
        /// The MMyyyy pattern keeps only the month and year, so any day is lost when writing; when
        /// reading, the parsed value falls on the first day of that month.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Referencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;

        /// <summary>
        /// A property that reads and writes the ValorDeJuros field. FileHelpers ignores properties,
        /// so it adds no characters to the line.
        /// </summary>
        public decimal ValorJuros
        {
            get { return ValorDeJuros; }
            set { ValorDeJuros = value; }
        }

        /// <summary>
        /// Declared before ValorDeJuros, so the fine is written ahead of the interest; the two are
        /// 14 characters each.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// A one-character filler at position 213, ahead of the final 10-character occurrences
        /// field.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

    }
}
