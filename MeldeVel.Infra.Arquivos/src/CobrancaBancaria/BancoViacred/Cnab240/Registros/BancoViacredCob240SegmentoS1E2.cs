/*
 * Describes a 240-character segment S line whose body is one 140-character message plus a print
 * line number and a font type. FileHelpers reads and writes it as a fixed-length record. The
 * widths are 17 control characters, then 1+2+140+2 for the print data, then 78 trailing blanks.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoS1E2
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;

        /// <summary>
        /// BancoViacredCob240SegmentoS3 has the same letter S and the same first 18 characters, so
        /// the segment letter alone does not tell the two layouts apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string CodigoMovimentoRemessa;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoImpressao;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string NrLinhaImpressao;

        /// <summary>
        /// Shorter text is padded with trailing spaces to 140 characters when written.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(140)]
        public string Mensagem;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string TipoFonte;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(78)]
        public string Brancos2;
    }
}
