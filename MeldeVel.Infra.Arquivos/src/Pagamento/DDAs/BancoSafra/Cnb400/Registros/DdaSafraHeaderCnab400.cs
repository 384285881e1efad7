/*
 * Maps the 400-character header line that opens a DDA return file in CNAB 400 layout, read by
 * FileHelpers field by field in declaration order. The widths sum to 400, with a 263-column filler
 * covering columns 126–388, so any width change misaligns the file number and sequence number at
 * the end.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros
{
    [FixedLengthRecord]
    public class DdaSafraHeaderCnab400
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoArquivo;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentArquivo;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentServico;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConta;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaCliente;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCliente;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;
        /// <summary>
        /// The generation date appears twice: here as six-column ddMMyy in columns 95–100, and
        /// again below as eight-column ddMMyyyy in columns 118–125; nothing here checks that the
        /// two agree.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracaoRetorno;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        /// <summary>
        /// A shorter number is left-padded with zeros to 14 columns when written, e.g. an 11-digit
        /// value gains three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjCpfCliente;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracaoRetorno2;
        [FieldFixedLength(263)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumArquivo;
        /// <summary>
        /// Unlike the detail and trailer records, which read this as an int, it stays a string
        /// here, so it is neither parsed nor checked as a number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
