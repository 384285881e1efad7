/*
 * Maps one 400-character detail line, record type 1, of a CNAB400 return file for the FileHelpers
 * engine. FileHelpers reads and writes the public fields in declaration order, and each field
 * takes exactly its FieldFixedLength width. The widths add up to 400, so reordering, removing or
 * resizing any field shifts every later column. The alignment attributes set the pad used when a
 * record is written: zeros on the right for codes, spaces on the left for text. Only
 * DataOcorrencia is parsed as a date, and the ten money fields go through TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoSer
    {
        /// <summary>
        /// Starts as "1" so a record built in code writes the detail marker; on reading, the file's
        /// value replaces it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Declared int, so the two columns are parsed as a number on read; written back, a value
        /// of 2 becomes "02" through the right zero padding.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;

        /// <summary>
        /// The Zeros and Brancos fields only reserve columns; their widths must stay as they are so
        /// the fields after them keep their offsets.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Zeros1;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,'0')]
        public string Zeros2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,'0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ContaCorrente;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DigitoContaCorrente;//dç
        
        /// <summary>
        /// Left-aligned with space fill, so a short reference keeps its first characters in place
        /// and trailing blanks fill the 25 columns.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SeuNumero;//MYII no layout
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Zeros3;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NossoNumero;//Num de controle do participante

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Zeros4;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Zeros5;

        /// <summary>
        /// Right-aligned but padded with a space, so an empty value is written as a blank column
        /// rather than a zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,' ')]//MQII CIP
        public string IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string PagamentoParcial;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CodigoCarteira;//d1
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Ocorrencia;

        /// <summary>
        /// Six columns parsed with the ddMMyy pattern into DateTime; every other date in this
        /// record stays as text.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NossoNumeroBanco;
        
        /// <summary>
        /// Kept as a string with no date converter, so the blank-filled value allowed by the note
        /// above passes through unparsed, and readers can get either digits or spaces.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataVencimento;//Se o documento não foi informado, deve preenchido com “Brancos” no arquivo retorno
        
        /// <summary>
        /// All 13 columns go through TwoDecimalsConverter, whose code decides how the digits become
        /// a decimal; the nine money fields that follow use the same converter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string AgenciaCobradora;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Especie;
        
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

        /// <summary>
        /// Brancos6 through Brancos9 are space-padded fillers; their widths hold the columns after
        /// them in place.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos6;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Aceito;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string OrigemPagamento;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos7;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left,' ')]
        public string BancoCheque;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos8;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroCartorio;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos9;
        
        /// <summary>
        /// Occupies columns 395 to 400, the end of the 400-character line; right zero padding
        /// writes a sequence of 7 as "000007".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequencialRegistro;

    }
}
