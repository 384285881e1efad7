/*
 * Maps the 400-column header line of the return file, read and written by FileHelpers in field
 * declaration order. TipoDeRegistro defaults to "0" for a header built in code. Operacao and
 * TipoDeServico are parsed as integers, and DataGeracao is parsed as a ddMMyy date. Text that
 * doesn't fit these makes the line fail to read.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoBsMelranix
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// <summary>
        /// Spans columns 114 to 379, which keeps DataDeCredito, Branco2 and SequencialRegistro at
        /// the end of the record.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Unlike DataGeracao, kept as raw six-character text, so an unfilled value of zeros or
        /// blanks reads without error.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
