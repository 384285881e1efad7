using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400
{
    /// <summary>
    /// Header record of the return file, mapped in declaration order; the widths add up to 400
    /// characters.
    /// </summary>
    [FixedLengthRecord]
    public class BancoUniprimeCob240Header_Ret400
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno; //001-001

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno; //002-008

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico; //009-010

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico; //011-025

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa; //026-045

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa; //046-075

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco; //076-078

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco; //079-093

        /// <summary>
        /// DataGravacao and DataCredito use ddMMyy and are non-nullable, so blank dates in the file
        /// cause a read error.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao; //094-099

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //100-107

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisos; //108-112

        /// <summary>
        /// Large filler block kept as one field so the credit date lands at column 379.
        /// </summary>
        [FieldFixedLength(266), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //113-378

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataCredito; //379-384

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //385-393

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial; //394-399

        /// <summary>
        /// Default "0" is only for records created in code; parsing replaces it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoRegistro = "0"; //400-400
    }
}
