/*
 * Maps the 200-character header line of a Safra CNAB 200 statement onto public fields. FileHelpers
 * reads these fields left to right in declaration order, so the order of the fields and their
 * widths together fix each value's position in the line.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject a line whose length differs from the sum of the widths:
    /// 1+8+2+15+12+8+30+3+15+6+5+3+81+2+3+6 = 200. Changing one width without changing another
    /// breaks the parsing of real files.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200SafraHeaderArquivo
    {
        /// <summary>
        /// FieldAlign only sets how FileHelpers pads a value when writing a line. On reading, the
        /// raw characters, padding included, end up in the string.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Codigo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Servico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LiteraldoServico;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NomeEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NomeBanco;

        /// <summary>
        /// Positions 95 to 100 are read as day, month and two-digit year, so 150324 becomes 15
        /// March 2024. The century comes from the culture's two-digit-year setting.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dencidade;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Unidade;

        [FieldFixedLength(81)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// Positions 190 to 200 hold a two-, three- and six-character field, the same trailing trio
        /// at the same offsets as in the other Safra records.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Servico2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Banco2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumRegistro;
    }
}
