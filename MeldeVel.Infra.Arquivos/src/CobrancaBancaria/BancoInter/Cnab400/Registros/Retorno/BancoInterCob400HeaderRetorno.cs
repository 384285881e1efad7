/*
 * Maps the 400-character header line of a Banco Inter CNAB 400 return file, the record starting
 * with "0", through FileHelpers in field declaration order. The initializers supply the fixed
 * literals a new instance carries when written; reading a line replaces them with the file's own
 * text without checking it.
 */
#nullable disable

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoInterCob400HeaderRetorno
    {
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoArquivo = "2";

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno = "RETORNO";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico = "01";

        /// <summary>
        /// "COBRANCA" is 8 characters, so left alignment pads it with spaces to the 15-column width
        /// when written.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Columns 95 to 100, parsed with the exact pattern "ddMMyy"; a column that is not a valid
        /// date makes reading the line fail.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldAlign(AlignMode.Left, ' ')]
        public DateTime DataGravacaoArquivo;

        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
