/*
 * Maps a 240-column segment S detail line whose message block is one 140-column Mensagem field;
 * FileHelpers lays the fields out in declaration order, and their widths total 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Segmento S - Detalhe - Controle - Linhas 1 a 8
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoS1E2
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 14, defaulted to "S", the same letter used by BancoSafraCob240SegmentoS3, so this
        /// field alone does not tell the two layouts apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Columns 19 to 20; a line number of 3 is written as 03.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        /// <summary>
        /// Columns 21 to 160; left-aligned, so shorter text gets trailing spaces.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
