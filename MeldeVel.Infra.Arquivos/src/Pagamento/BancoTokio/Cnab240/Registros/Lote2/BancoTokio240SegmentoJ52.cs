/*
 * Maps segment J record type 52 of a CNAB 240 file, which carries the payer, beneficiary and
 * sacador of a payment, to fixed-width fields that FileHelpers handles in declaration order. The
 * widths add up to 240 and end with 53 filler columns after the last name.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote2
{
    [FixedLengthRecordAttribute]
	public class BancoTokio240SegmentoJ52
	{
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "456";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        public string Segmento = "J";

        /// <summary>
        /// Default "52" fills columns 15 and 16, right after the same 14 leading columns that the
        /// plain segment J uses.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigodeMovimentoDeRemessa;

        /// <summary>
        /// Each party is a one-digit inscription type, a 15-character zero-padded number and a
        /// 40-character space-padded name, repeated for payer, beneficiary and sacador in that
        /// order.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// Kept as a string so leading zeros of the number stay; a 14-digit number gets one more
        /// leading zero.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
