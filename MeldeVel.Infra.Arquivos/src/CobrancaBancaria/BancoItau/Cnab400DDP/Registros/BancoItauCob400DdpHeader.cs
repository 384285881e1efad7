/*
 * Maps the 400-column header line for FileHelpers, which reads and writes the fields by position
 * in declaration order. Changing any width or reordering fields shifts every later column,
 * including the bank code and the date that the existing comments place.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros
{
    /// <summary>
    /// Header record; the field widths total 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400DdpHeader
    {
        /// <summary>
        /// "0" is the type written in column 1 of a new header. On read, the value comes from the
        /// line instead.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int Operacao;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralRemessa;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeServico;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Zeros1;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Conta;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string ContaDigito;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

        /// <summary>
        /// Occupies columns 47 to 76, so the bank code starts right after it at column 77.
        /// </summary>
        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;

        /// <summary>
        /// Bank code in columns 77 to 79, which the header check compares with "341".
        /// </summary>
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Banco;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoBanco;

        /// <summary>
        /// Header date in ddMMyy; it becomes the file date of the account.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Fills columns 101 to 394, so the sequence number lands in columns 395 to 400.
        /// </summary>
        [FieldFixedLength(294)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos3;

        /// <summary>
        /// Zero-padded on write, so a sequence of 1 becomes 000001.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
