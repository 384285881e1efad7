/*
 * Maps one 400-character detail line (record type 1) of a Bradesco CNAB400 return file to fields
 * for FileHelpers, which reads the fields strictly in declaration order using each
 * FieldFixedLength. The widths add up to exactly 400, so changing, adding or removing a field
 * shifts every later column. Money fields go through TwoDecimalsConverter into decimals, and the
 * occurrence date is parsed with ddMMyy. All other fields stay as text, including the due date and
 * the credit date.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using static FileHelpers.AlignMode;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoFdic
    {
        /// <summary>
        /// The initializer only supplies the type when a new instance is written. On read,
        /// FileHelpers overwrites it with column 1 of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// This is declared as int, so its 2-character slot must hold digits; a non-numeric value
        /// raises a conversion error for the line.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public int TipoInscricao;
        [FieldFixedLength(14)]
        [FieldAlign(Left, ' ')]
        public string NumeroInscricao;
        [FieldFixedLength(3)]
        [FieldAlign(Left, '0')]
        public string Zeros1;
        [FieldFixedLength(5)]
        [FieldAlign(Right, '0')]
        public string Agencia;
        [FieldFixedLength(5)]
        [FieldAlign(Right, '0')]
        public string RazaoDaContaCorrente;
        [FieldFixedLength(7)]
        [FieldAlign(Right, '0')]
        public string ContaCorrente;
        [FieldFixedLength(25)]
        [FieldAlign(Left, ' ')]
        public string SeuNumero;
        [FieldFixedLength(8)]
        [FieldAlign(Left, '0')]
        public string Zeros2;
        /// <summary>
        /// NossoNumero takes columns 71–82, counting from 1, after the 70 characters of the fields
        /// above it.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(Right, '0')]
        public string NossoNumero;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string Zeros3;
        [FieldFixedLength(12)]
        [FieldAlign(Left, ' ')]
        public string Zeros4;
        [FieldFixedLength(1)]
        [FieldAlign(Right, ' ')]
        public string IndicadorRateio;
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public string PagamentoParcial;
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public string CodigoCarteira;
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public string Ocorrencia;
        /// <summary>
        /// Columns 111–116, in ddMMyy form. A zero or blank date cannot parse, so this field fails
        /// on lines without a valid date, unlike DataVencimento and DataCredito, which are strings.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string NumeroDocumento;
        [FieldFixedLength(20)]
        [FieldAlign(Right, '0')]
        public string NossoNumeroBanco;
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string DataVencimento;
        /// <summary>
        /// Columns 153–165. Each of the ten 13-character amounts is converted by
        /// TwoDecimalsConverter rather than read as a plain number, so that converter sets the
        /// decimal scale.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        [FieldFixedLength(3)]
        [FieldAlign(Right, '0')]
        public string Banco;
        [FieldFixedLength(5)]
        [FieldAlign(Right, '0')]
        public string AgenciaCobradora;
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public string Especie;
        /// <summary>
        /// TarifaCobranca starts at column 176, after Banco, AgenciaCobradora and Especie take 10
        /// characters. The nine amounts from here run back to back through column 292.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;
        [FieldFixedLength(13)]
        [FieldAlign(Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;
        [FieldFixedLength(2)]
        [FieldAlign(Left, ' ')]
        public string Brancos6;
        [FieldFixedLength(1)]
        [FieldAlign(Left, ' ')]
        public string Aceito;
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string DataCredito;
        [FieldFixedLength(3)]
        [FieldAlign(Right, '0')]
        public string OrigemPagamento;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string Brancos7;
        [FieldFixedLength(4)]
        [FieldAlign(Right, '0')]
        public string BancoCheque;
        /// <summary>
        /// MotivoRejeicao is read as one raw 10-character text at columns 319–328, without being
        /// split into codes.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string MotivoRejeicao;
        [FieldFixedLength(40)]
        [FieldAlign(Left, ' ')]
        public string Brancos8;
        [FieldFixedLength(2)]
        [FieldAlign(Left, ' ')]
        public string NumeroCartorio;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string NumeroProtocolo;
        [FieldFixedLength(14)]
        [FieldAlign(Left, ' ')]
        public string Brancos9;
        /// <summary>
        /// Columns 395–400, the last six characters of the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string SequencialRegistro;
    }
}
