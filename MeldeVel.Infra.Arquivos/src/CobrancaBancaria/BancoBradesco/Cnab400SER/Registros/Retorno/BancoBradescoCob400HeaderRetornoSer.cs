/*
 * Maps the 400-character header line, record type 0, of the same CNAB400 return layout.
 * FileHelpers reads its fields in declaration order at their fixed widths, which total 400, so
 * changing one width moves every later field. Only DataGeracao is converted to a date, while
 * DataDeCredito stays as six characters of text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoSer
    {
        /// <summary>
        /// Defaults to "0", the header marker, when a record is built for writing; reading
        /// overwrites it from the file.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left,' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public int TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left,' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeDoBanco;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string AvisoBancario;

        /// <summary>
        /// Filler over columns 114 to 379; shrinking it without widening something else would make
        /// the line shorter than 400.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataDeCredito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Branco2;

        /// <summary>
        /// Columns 395 to 400, written zero-padded; the detail records use the same final field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequencialRegistro;
    }
}
