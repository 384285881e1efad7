/*
 * Maps the 400-character header line (record type 0) of a Bradesco CNAB400 return file for
 * FileHelpers. The field widths sum to exactly 400 and are read in declaration order.
 */
using System;
using FileHelpers;
using static FileHelpers.AlignMode;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoFdic
    {
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Operacao and TipoDeServico are ints, so their 1- and 2-character slots must contain
        /// digits, or the header fails to convert.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public int Operacao;
        [FieldFixedLength(7)]
        [FieldAlign(Left, ' ')]
        public string LiteralRetorno;
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public int TipoDeServico;
        [FieldFixedLength(15)]
        [FieldAlign(Left, ' ')]
        public string LiteralServico;
        [FieldFixedLength(20)]
        [FieldAlign(Right, '0')]
        public string Convenio;
        [FieldFixedLength(30)]
        [FieldAlign(Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(3)]
        [FieldAlign(Right, '0')]
        public string Banco;
        [FieldFixedLength(15)]
        [FieldAlign(Left, ' ')]
        public string NomeDoBanco;
        /// <summary>
        /// DataGeracao, at columns 95–100, is parsed with ddMMyy. DataDeCredito, at 380–385, stays
        /// as text and is not checked as a date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(8)]
        [FieldAlign(Right, '0')]
        public string Densidade;
        [FieldFixedLength(5)]
        [FieldAlign(Left, ' ')]
        public string AvisoBancario;
        /// <summary>
        /// A 266-character filler covering columns 114–379.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(Left, ' ')]
        public string Brancos;
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string DataDeCredito;
        [FieldFixedLength(9)]
        [FieldAlign(Left, ' ')]
        public string Branco2;
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string SequencialRegistro;
    }
}
