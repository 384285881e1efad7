using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2
{
    /// <summary>
    /// The 240 positions total 3+4+1+5+1+1+2+2+1+15+40+1+15+40+1+15+40+53: record type in
    /// column 8, segment letter in 14 and the "52" record code in 18-19.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    [FixedLengthRecord()]
    public class Febraban240SegmentoJ52
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco;                    //informar o código do banco na compensação


        /// <summary>
        /// Zero-padded to 4 digits, and the sequence number below is zero-padded to 5 digits.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;                        //informar o numero do lote setado na geração
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";             //informar “3” para indicar registro detalhe


        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;          //numero de controle do registro
        [FieldFixedLength(1)]
        public string Segmento = "J";                   //informar “J” para indicar o segmento J


        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;                         //informar espaços em branco

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa;       //informar “01” para indicar a entrada do pagador no sacado eletrônico
        /// <summary>
        /// The default "52" fills both positions, so no padding is declared.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";          //Codigo do registro 52

        /// <summary>
        /// A one-digit int. Values above 9 would exceed the width.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;            //Tipo de Inscrição do Pagador

        /// <summary>
        /// The payer number is zero-padded on the left to 15 positions.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;       //Número da Inscrição Pagador

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;                    //Nome do Pagador

        /// <summary>
        /// This int is left-aligned with spaces, so its single digit is written without zero
        /// padding.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario;       //Tipo de Inscrição do Beneficiário

        /// <summary>
        /// The beneficiary number is left-aligned with trailing spaces, unlike the payer number
        /// above.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;  //Número da Inscrição Beneficiário

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;               //Nome do Beneficiário

        /// <summary>
        /// This is a string, so leaving it empty produces a blank instead of a digit.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeInscricaoDoSacador;              //Tipo de Inscrição avalista

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;            //Número da Inscrição avalista

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;                    //Nome avalista

        /// <summary>
        /// The 53-position filler ends the record at exactly 240.
        /// </summary>
        [FieldFixedLength(53), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                         //informar espaços em branco
    }
}
