using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2
{
    /// <summary>
    /// Same opening layout as the J52 record, but the sacador block and filler are replaced by the
    /// URL and TxId. The total is still 240: 131+79+30.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    [FixedLengthRecord()]
    public class Febraban240SegmentoJ52Pix
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco;                    //informar o código do banco na compensação


        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;                        //informar o numero do lote setado na geração
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";             //informar “3” para indicar registro detalhe


        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;          //numero de controle do registro
        /// <summary>
        /// A one-character value already fills this width, so the zero padding has no effect on
        /// "J".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "J";                   //informar “J” para indicar o segmento J


        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusisoDebraban;             //informar espaços em branco

        /// <summary>
        /// An int zero-padded to 2 digits. For example, 1 is written as "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;                     //informar “01” para indicar a entrada do pagador no sacado eletrônico, ou outro específico do banco
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";          //Codigo do registro 52

        /// <summary>
        /// No alignment is declared, so the FileHelpers default applies to this one-digit field.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;            //Tipo de Inscrição do Pagador

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;       //Número da Inscrição Pagador

        /// <summary>
        /// No alignment is declared for either 40-position name, so the FileHelpers default padding
        /// is used.
        /// </summary>
        [FieldFixedLength(40)]
        public string NomeDoPagador;                    //Nome do Pagador

        /// <summary>
        /// Unlike J52, this beneficiary type and number are zero-padded on the right-aligned side.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;       //Tipo de Inscrição do Beneficiário

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;  //Número da Inscrição Beneficiário

        [FieldFixedLength(40)]
        public string NomeDoBeneficiario;               //Nome do Beneficiário

        /// <summary>
        /// Left-aligned in 79 positions with trailing spaces. A longer URL does not fit this width.
        /// </summary>
        [FieldFixedLength(79), FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;                   //link (URL) do Pix

        /// <summary>
        /// The last 30 positions. Together with the URL, they replace J52's sacador block and
        /// filler.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string TxId;                    //identificador da transação Pix
    }
}
