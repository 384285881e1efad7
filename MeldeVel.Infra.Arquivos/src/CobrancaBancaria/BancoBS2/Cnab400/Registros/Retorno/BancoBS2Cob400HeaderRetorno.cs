/*
 * Maps the type "0" header line of a BS2 CNAB 400 return file. Its fifteen field widths add up to
 * 400, and ExactLength rejects lines of any other length. Unlike the detail record, the recording
 * date is converted into a DateTime while the line is read.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBS2Cob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralCobranca;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string IdentificacaoEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The "218" and bank-name defaults only apply to instances built in code. Reading a line
        /// replaces them with what the file holds.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "218";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NomeBanco = "Banco BS2 S.A.";

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCliente;

        /// <summary>
        /// ConverterKind.Date with "ddMMyyyy" expects day, month and four-digit year with no
        /// separators, in 8 characters. Text in any other form fails conversion when the line is
        /// read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// This filler starts at position 103, after the 102 characters before it, and runs to 389.
        /// </summary>
        [FieldFixedLength(287)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// SequencialArquivo (5) and SequencialRegistro (6) fill the last 11 positions, 390 to 400.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
