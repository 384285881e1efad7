/*
 * Describes the first line of the bank's return file, record type 0, which FileHelpers reads field
 * by field across 400 columns. Columns 1-100 follow the same widths as the outgoing header, from
 * the type digit through DataGeracao. After that come Densidade, AvisoBancario, a 266-column
 * filler, the credit date and the sequence number.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoAlfaCob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// TipoDeServico is an int here, where the outgoing header uses a string, so a non-digit in
        /// columns 10-11 cannot be converted when the line is read.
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

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Columns 95-100 are parsed as a day-month-year DateTime.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Columns 101-108 hold Densidade, and AvisoBancario follows at 109-113.
        /// </summary>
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
        /// Columns 380-385 hold the credit date as plain text, so no date parsing happens here.
        /// </summary>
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
