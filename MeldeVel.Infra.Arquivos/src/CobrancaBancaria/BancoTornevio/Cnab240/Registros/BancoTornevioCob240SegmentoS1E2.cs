/*
 * Defines two segment S layouts for FileHelpers that both carry the letter "S". They share the
 * same first 18 columns, from Banco through TipoImpressao, and then diverge.
 * BancoTornevioCob240SegmentoS1E2 continues with a line number, one 140-column message and a font
 * type. BancoTornevioCob240SegmentoS3 continues with five 40-column messages. Nothing in these
 * classes chooses between them, so the type has to be picked before a line is parsed. Parsing with
 * the other type splits the text at the wrong columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoS1E2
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
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;
        /// <summary>
        /// Mensagem spans columns 21–160. Text shorter than 140 characters is filled with trailing
        /// spaces.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;
        /// <summary>
        /// TipoFonte sits at columns 161–162 and is zero-padded, so "1" becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;
        /// <summary>
        /// Brancos2 covers columns 163–240, which brings the record to 240 columns.
        /// </summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }

    /// <summary>
    /// This class has the same first 18 columns as the one above, so any line with "S" at column 14
    /// fits either type by length and prefix alone.
    /// </summary>
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoS3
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
        /// Mensagem5 through Mensagem9 sit back to back at columns 19–58, 59–98, 99–138, 139–178
        /// and 179–218. Each one is filled with trailing spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;
        /// <summary>
        /// Brancos2 pads columns 219–240 with spaces.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
