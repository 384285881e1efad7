/*
 * Describes a 400-column detail line of type "1" as a FileHelpers fixed-length record, with fields
 * mapped to columns in declaration order. The line holds the registration and account
 * identification, the title numbers, the occurrence code and date, then thirteen-column amounts
 * converted by TwoDecimalsConverter. Credit, rejection and protocol fields follow, and the
 * sequence number comes last.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF.Registros.Retorno
{

    /// <summary>
    /// The widths sum to 400. Several fields (Zeros1-4, Brancos6-9) are fillers that only keep
    /// later fields in their columns. Removing or resizing one shifts every field after it.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BancoBradescoCob400Detalhe1RetornoKsf
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";


        /// <summary>
        /// An int in columns 2-3.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// Columns 4-17, space-padded on the right.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// Filler in columns 18-20.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /// <summary>
        /// Columns 21-25, then 26-30 and 31-37 for the next two fields.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Columns 38-62.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Filler in columns 63-70.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 71-82, zero-padded.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Columns 83-92. Despite its name, it is padded with spaces. Zeros4 follows in 93-104.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        /// <summary>
        /// Column 105.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// Columns 106-107. The carteira code is in 108 and the occurrence code in 109-110.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111-116, converted as a two-digit day-month-year date.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// Columns 117-126.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 127-146, 20 columns wide.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Columns 147-152. It is a string, so its content is taken as is and does not have to be a
        /// valid date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153-165, converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Columns 166-168, then the branch in 169-173 and the species in 174-175.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// Columns 176-188. The amounts continue in 13-column steps up to column 292.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Columns 254-266.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        /// <summary>
        /// Filler in columns 293-294.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Column 295.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Columns 296-301. It is kept as text like the due date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// Columns 302-304.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        /// <summary>
        /// Filler in columns 305-314.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Columns 315-318.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /// <summary>
        /// Columns 319-328.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        /// <summary>
        /// Filler in columns 329-368.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// Columns 369-370, followed by the protocol number in 371-380.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        /// <summary>
        /// Filler in columns 381-394, ahead of the sequence number.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// Columns 395-400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
