/*
 * Maps the 400-column header line of the return file onto fields for the FileHelpers fixed-length
 * engine, read in declaration order. The fields are the record type, the return and service codes
 * with their literals, the company code and name, the credit date, a second name, a 253-column
 * filler and the sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoItauCob400HeaderRetornoLsInt
    {
        /// <summary>
        /// The type code "0" sits in the first column, after the sequence number.
        /// </summary>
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
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInterno;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos2;

        /// <summary>
        /// Columns 95 to 100. The date is kept as six characters, so nothing is parsed here and a
        /// blank value cannot fail the read. Callers must convert it themselves.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataCredito;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFactoring;

        /// <summary>
        /// Columns 142 to 394. This width brings the record to exactly 400 columns.
        /// </summary>
        [FieldFixedLength(253)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;

        /// <summary>
        /// Columns 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
