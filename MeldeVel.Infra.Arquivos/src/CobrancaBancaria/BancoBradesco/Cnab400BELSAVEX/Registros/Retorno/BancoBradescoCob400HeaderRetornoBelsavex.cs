/*
 * Describes the header, the first line of the same return file, as a 400-column FileHelpers
 * record. Fields are read left to right in declaration order, and the exact-length check means
 * they must total 400 characters. The generation date is the only field converted to a DateTime.
 * The credit date stays raw text.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderRetornoBelsavex
    {
        /// <summary>
        /// Defaults to "0" for records created in code. Reading replaces it with column 1 of the
        /// line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// A single digit parsed as an integer, so a non-digit in column 2 fails the read.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// <summary>
        /// This filler spans columns 114 to 379. Its width is what places DataDeCredito at 380 to
        /// 385 and the sequence number at 395 to 400.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
