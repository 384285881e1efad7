/*
 * Maps one 240-character CNAB 240 segment S line whose text is a single 140-character Mensagem,
 * along with a print line number and a font type. The widths, taken in declaration order, sum to
 * 240. BancoBTGCob240SegmentoS3 writes the same letter "S" at position 14 and TipoImpressao at
 * position 18, so those two columns alone cannot tell which layout a line uses.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoS1E2
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoImpressao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NrLinhaImpressao;

        /// <summary>
        /// Occupies positions 21-160 and is padded with trailing spaces, so a short message still
        /// fills the whole column.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoFonte;

        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;
    }
}
