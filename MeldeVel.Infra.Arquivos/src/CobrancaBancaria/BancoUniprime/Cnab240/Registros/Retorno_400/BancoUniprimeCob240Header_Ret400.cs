/*
 * Maps the header line of a 400-column return file onto fields through FileHelpers fixed-length
 * attributes. The widths sum to 400, and each field starts where the previous one ends. Reordering
 * or resizing any field shifts every later column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240Header_Ret400
    {
        /// <summary>
        /// The default "0" applies only to headers built in code; parsing a file overwrites it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoRegistro = "0"; //001-001

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno; //002-002

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno; //003-009

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico; //010-011

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico; //012-026

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa; //027-046

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa; //047-076

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco; //077-079

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco; //080-094

        /// <summary>
        /// Parsed with the ddMMyy date converter, so only a two-digit year is read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao; //095-100

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //101-108

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisos; //109-113

        /// <summary>
        /// Large filler block kept as one field so the credit date lands at column 380.
        /// </summary>
        [FieldFixedLength(266), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //114-379

        /// <summary>
        /// Read with the same ddMMyy format as DataGravacao; blank or malformed text fails the date
        /// conversion.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataCredito; //380-385

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //386-394

        /// <summary>
        /// Right-aligned and zero-padded to six characters when written.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial; //395-400
    }
}
