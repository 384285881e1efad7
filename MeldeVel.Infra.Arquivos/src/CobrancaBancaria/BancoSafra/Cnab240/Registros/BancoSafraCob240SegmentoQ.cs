/*
 * Maps segment Q, the detail record that carries the payer's and the drawer's identification and
 * address. FileHelpers lays out its fields in declaration order as fixed-width slots totalling 240
 * characters. Like segment P, it defaults to record type 3 and is told apart from P by its segment
 * letter, Q. It repeats P's bank, lot, sequence and movement-code columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoQ 
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        /// <summary>
        /// Record type 3 with segment letter Q. This field has no FieldAlign, so the library
        /// default pads it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro="3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;
        [FieldFixedLength(1)]
        public string Segmento="Q";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        /// <summary>
        /// A one-digit inscription type comes before the 15-digit, zero-padded inscription number.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;
        /// <summary>
        /// The name and address each take 40 left-aligned characters. Longer text does not fit the
        /// slot.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;
        /// <summary>
        /// Eight zero-padded digits, so a postal code missing leading zeros still fills the slot.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;
        /// <summary>
        /// The drawer uses the same one-digit type and 15-digit number as the payer.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;
        /// <summary>
        /// The correspondent bank's three-digit code is followed by its own 20-character,
        /// left-aligned number.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumBcoCorrepondent;
        /// <summary>
        /// Filler of eight blanks that completes the 240-character record.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
