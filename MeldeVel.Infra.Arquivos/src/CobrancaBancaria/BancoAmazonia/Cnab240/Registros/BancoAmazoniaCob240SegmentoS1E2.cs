/*
 * Maps one 240-character segment S line that carries a single 140-character message together with
 * a print type, a line number and a font type, laid out by FileHelpers in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAmazoniaCob240SegmentoS1E2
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
        /// This class and BancoAmazoniaCob240SegmentoS3 both preset "S" here and share the widths
        /// of columns 1-18. The segment letter alone therefore cannot tell which class a line
        /// belongs to.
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        /// <summary>
        /// 78 spaces in columns 163-240 fill the rest of the line.
        /// </summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
