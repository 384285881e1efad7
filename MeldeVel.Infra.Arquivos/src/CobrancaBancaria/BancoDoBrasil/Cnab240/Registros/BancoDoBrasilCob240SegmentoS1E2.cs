/*
 * Maps one fixed-width segment S record for FileHelpers as twelve fields, in declared order, whose
 * widths sum to 240 characters. TipoDeRegistro and Segmento default to "3" and "S", and one long
 * Mensagem fills most of the line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240SegmentoS1E2
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        /// <summary>
        /// Zero-filled on the left, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        /// <summary>
        /// Left-aligned, so a short message is padded with spaces on the right to 140 characters,
        /// at positions 21 to 160 of the line.
        /// </summary>
        [FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        [FieldFixedLength(78), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
