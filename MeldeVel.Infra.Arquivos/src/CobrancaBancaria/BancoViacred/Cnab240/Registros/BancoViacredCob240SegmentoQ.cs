/*
 * Models segment Q, the detail line that carries the Sacado inscription, name and address, plus
 * optional Sacador data and a correspondent bank reference. Its first seventeen columns have the
 * same layout as segment P: bank, batch, record type "3", sequence, segment letter, a blank and
 * the action code. FileHelpers maps it to exactly 240 columns in declaration order. Names and
 * addresses are left-aligned in spaces, while inscriptions and the CEP are zero-filled on the
 * left.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoViacredCob240SegmentoQ
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Q";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        /// <summary>
        /// Fifteen positions zero-filled on the left, so a shorter inscription number gains leading
        /// zeros; InscricaoSacador is laid out the same way.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        /// <summary>
        /// Eight characters zero-filled on the left; the text is written as given, so any
        /// punctuation in it counts toward the width.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// Zero-filled to three digits, so an empty value becomes "000".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBancoCorrespondente;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
