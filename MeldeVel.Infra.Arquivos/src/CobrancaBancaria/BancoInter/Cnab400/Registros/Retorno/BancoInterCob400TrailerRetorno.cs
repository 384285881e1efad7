/*
 * Maps the 400-character trailer line of a Banco Inter CNAB 400 return file, the record starting
 * with "9", through FileHelpers in declaration order, with widths summing to 400. It carries a
 * record total and, for occurrence groups 2, 3 and 4, a count each, with amounts only for groups 2
 * and 4.
 */
#nullable disable

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoInterCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno;

        /// <summary>
        /// A separate 2-character column at positions 3 and 4, distinct from TipoDeRegistro in
        /// column 1.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Kept as text in columns 18 to 25, so a caller must parse it to compare with the number
        /// of lines read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistros;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroOcorrencia2;

        /// <summary>
        /// Columns 63 to 74, converted by TwoDecimalsConverter; group 4's amount below uses the
        /// same converter.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRegistrosOcorrencia2;

        /// <summary>
        /// Where a group 3 amount would sit there are only 12 blank columns, so no value is read
        /// for that group.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroOcorrencia3;

        [FieldFixedLength(24)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroOcorrencia4;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRegistrosOcorrencia4;

        /// <summary>
        /// Filler over columns 133 to 394, leaving the last six for the sequence number.
        /// </summary>
        [FieldFixedLength(262)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancoe6;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
