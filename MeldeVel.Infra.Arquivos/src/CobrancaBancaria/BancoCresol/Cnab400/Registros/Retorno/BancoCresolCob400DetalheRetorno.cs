/*
 * Describes a detail line of the return file that the bank sends back for CNAB 400 collection,
 * read by FileHelpers at fixed column positions that add up to 400 characters. Each line reports
 * one boleto: the company's own number, the bank's number, the occurrence code and date, and the
 * amounts charged, credited or granted. DataOcorrencia is parsed into a DateTime by the ddMMyy
 * converter. DataVencimento and DataCredito stay six-character strings, so blanks or zeros in
 * those columns reach the caller unparsed.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoCresolCob400DetalheRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Inscription type in columns 2-3, parsed as an int, so the text 01 becomes 1 and its zero
        /// padding is lost.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        
        /// <summary>
        /// Company's own reference in columns 38-62, the same place and width as SeuNumero in the
        /// remittance detail.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        /// <summary>
        /// Columns 71-82, matching the width and position of NossoNumero in the remittance detail
        /// record.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoCarteira;

        /// <summary>
        /// Occurrence code in columns 109-110, the same columns the remittance uses for its action
        /// code; it is kept as text so leading zeros survive.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;
        
        /// <summary>
        /// Columns 111-116 are parsed as day, month and two-digit year; text that is not a valid
        /// ddMMyy date cannot become a DateTime.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// A second, twenty-character bank number in columns 127-146, right-aligned with spaces,
        /// separate from the twelve-digit NossoNumero.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Due date left as raw text in columns 147-152, so any conversion to a date is up to the
        /// caller.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Face value in columns 153-165, converted from text by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Especie;

        /// <summary>
        /// This field and the eight after it are thirteen-character amounts back to back in columns
        /// 176-292, all converted by TwoDecimalsConverter, so changing one width moves every later
        /// amount.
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;
        
        /// <summary>
        /// Credit date in columns 296-301, kept as a string like DataVencimento.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string BancoCheque;

        /// <summary>
        /// Ten characters of rejection reason in columns 319-328, left-aligned text.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// Line counter in columns 395-400, zero-padded.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
