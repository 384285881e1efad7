/*
 * Describes one type-1 detail line of a 400-character remittance file for FileHelpers, which reads
 * and writes the public fields in declaration order at the widths given. The widths here sum to
 * exactly 400. Right alignment with '0' pads values on the left with zeros, and left alignment
 * with ' ' pads text on the right with spaces. Monetary fields pass through TwoDecimalsConverter.
 * Callers fill the per-title fields and the running SequencialArquivo before writing.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400.Registros
{
    /// <summary>
    /// Adding, removing or resizing any field shifts every later column, so the total must stay at
    /// 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoVoiterCob400Detalhe1
    {
        /// <summary>
        /// Initialized constants are written as they are unless a caller overwrites them.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa = "02";

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        /// <summary>
        /// Eight zero-padded characters, so a value of "123" is written as 00000123.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// This blank filler of 13 characters keeps the carteira code that follows at its fixed
        /// column.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Written in six characters as day, month and two-digit year.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Thirteen characters produced by TwoDecimalsConverter, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoInstrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoInstrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPorDiaAtraso;

        /// <summary>
        /// Unlike the other dates this is a plain string, so the caller must supply the six
        /// characters already formatted. Shorter values are padded with leading zeros.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Together with InscricaoPagador, this pair mirrors the company's type-and-number fields
        /// at the start of the line.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PrazoProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// An int zero-padded to six digits, so a sequence of 7 becomes 000007.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialArquivo;
    }
}
