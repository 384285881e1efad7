/*
 * Maps the type 0 header line of the return file as a FileHelpers record of exactly 400
 * characters, read in declaration order: 1 + 1 + 7 + 2 + 15 + 20 + 30 + 3 + 15 + 6 + 8 + 5 + 266 +
 * 6 + 9 + 6 = 400. Operacao and TipoDeServico are parsed as ints and DataGeracao as a ddMMyy date,
 * so bad content in any of these fails the line. Every other field stays text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderRetornoM7
    {
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;
        /// <summary>
        /// An int here, unlike the string in the outgoing header, so "01" reads as 1 and is written
        /// back as "01" through zero padding.
        /// </summary>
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
        [FieldFixedLength(03)]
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
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Positions 380 to 385, kept as text rather than parsed as a date.
        /// </summary>
        [FieldFixedLength(06)]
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
