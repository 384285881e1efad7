using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote2
{
    /// <summary>
    /// The field order sets the column positions. The widths total 240 because this version has no
    /// 2-position payment-form indicator and uses an 8-wide Brancos2 instead of 6.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    [FixedLengthRecord()]
    public class Febraban240HeaderDoLoteV040
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;                    //informar o código do banco na compensação


        /// <summary>
        /// Zero-padded to 4 digits. For example, lote 3 is written as "0003".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;                        //informar o número do lote setado na gravacao do arquivo
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";             //Informar “1” para indicar registro Header de Lote
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";             //informar “C” para indicar operação com crédito em conta corrente


        /// <summary>
        /// The int codes are zero-padded to 2 digits. For example, 1 is written as "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;                       //informar “30” para indicar pagamento a fornecedores

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;                    //informar “01” ou “05” para indicar pagamento a fornecedores
        /// <summary>
        /// The default "40" has only 2 characters. Right alignment with '0' pads it to "040" when
        /// it is written.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "40";              //informar “040” para indicar o subtipo de registro corresponde ao header de lote de pagamento a fornecedores.


        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;                         //informar espaço em branco

        /// <summary>
        /// A single digit. Values from 10 upward do not fit this 1-position field.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Kept as a string so that leading zeros are preserved. It is right-aligned and
        /// zero-padded to 14 positions.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;       //informar o número de inscrição da empresa conforme informado no header de arquivo

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;                 //Informar o código de Convênio atribuído no BIA

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Padded with a space, not a zero, so an empty digit is written as a blank.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Zero-padded on the left to 12 positions. For example, "12345" becomes "000000012345".
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Kept as a string and zero-padded to 8 digits, so any leading zeros are kept.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// This filler is 8 wide so that the record reaches exactly 240 positions.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                         //informar espaço em branco

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;             //informar espaço em branco
    }
}
