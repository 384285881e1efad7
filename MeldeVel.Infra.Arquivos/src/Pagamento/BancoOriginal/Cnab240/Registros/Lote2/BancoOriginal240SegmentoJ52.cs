/*
 * Maps the J-52 record of a CNAB 240 bill payment, holding the registration type, number and name
 * of the payer, the beneficiary and the Sacador. FileHelpers handles the fields in declaration
 * order over 240 columns. This record has the same record type "3" and segment letter "J" as
 * BancoOriginal240SegmentoJ, and the "52" in CodigoDoRegistro marks this layout. CodigoDoBanco has
 * no default and must be set.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class BancoOriginal240SegmentoJ52
    {
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";




        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        /// <summary>
        /// Column 15 is blank here, whereas the J segment puts its movement type in that column.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigodeMovimentoDeRemessa;
        /// <summary>
        /// Identifies this J record as a "52" record, columns 18-19.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        /// <summary>
        /// Payer registration type at column 20, followed by its 15-column zero-padded number in
        /// 21-35.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        /// <summary>
        /// Payer name in columns 36-75, left-aligned.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        /// <summary>
        /// Beneficiary type at column 76. A single digit fills the one-column field, so the space
        /// alignment has no visible effect.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario;

        /// <summary>
        /// Left-aligned with spaces, unlike the payer's zero-padded number: "123" becomes "123"
        /// followed by twelve spaces in columns 77-91.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        /// <summary>
        /// Sacador type at column 132; its number in 133-147 uses the same space padding.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// Filler in columns 188-240 completes the 240-column record.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }

}
