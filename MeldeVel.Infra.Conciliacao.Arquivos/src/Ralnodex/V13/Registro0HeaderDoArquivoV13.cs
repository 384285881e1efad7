/*
 * Describes the fixed-width header line of the file for the FileHelpers engine, which reads the
 * fields in declaration order and slices each one by its FieldFixedLength. The widths add up to
 * 250 columns: the first 73 hold data and the last 177 form the optional UsoRalnodex filler.
 * FieldAlign fill characters only shape output when a record is written; reading takes each slice
 * as it stands.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13
{
    /// <summary>
    /// AllowVariableLength accepts lines shorter or longer than 250 columns instead of rejecting
    /// them.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Registro0HeaderDoArquivoV13
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;
        /// <summary>
        /// Eight digits in yyyyMMdd order; text that does not match the pattern fails conversion
        /// for the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoProcessamento;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaDoArquivo;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDeExtrato;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaVan;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CaixaPostalVan;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;
        // Campo de uso Ralnodex
        [FieldFixedLength(177)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;
    }
}
