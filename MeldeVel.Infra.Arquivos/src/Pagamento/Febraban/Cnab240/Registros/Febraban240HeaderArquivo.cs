/*
 * Maps the opening line of a 240-column payment file, record type 0, to fields that FileHelpers
 * reads and writes in declaration order. The widths below add up to exactly 240, so widening,
 * adding or reordering any field shifts every later column and breaks the layout. Defaults on
 * TipoDeRegistro and LayoutDoArquivo fill those columns when writing, and values read from a line
 * replace them.
 */
using System;

using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros
{
    /// <summary>
    /// With no argument, FixedLengthRecord uses the library's exact-length mode, so each line read
    /// must be 240 characters: 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+3+1+8+6+6+5+20+20+29.
    /// </summary>
    [FixedLengthRecord()]
    public class Febraban240HeaderArquivo
    {
        #region Campos Arquivo CNAB240
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        /// <summary>
        /// This is text, but it is zero-filled on the left, so "1" is written as "0001" and an
        /// empty value as "0000".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This int has width 1 and no alignment attribute, so it falls back on the library's
        /// default padding, and only single-digit values fit.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio()]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// It is padded with a space rather than a zero, so an empty digit stays one blank column.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "103";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// Day, month and four-digit year are written with no separators, in 8 characters.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Only hour, minute and second are written, in 6 characters; the date part of this
        /// DateTime never reaches the line, which is why the day is kept in DataDeGeracao.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        /// <summary>
        /// Blank filler that ends the record at column 240.
        /// </summary>
        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
        #endregion
    }
}
