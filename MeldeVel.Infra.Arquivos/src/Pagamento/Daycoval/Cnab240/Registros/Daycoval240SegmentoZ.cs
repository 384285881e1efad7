using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// Authentication segment "Z". It follows a payment segment in the same batch and shares that
    /// batch's CodigoDoLote. NumeroSequencialDoRegistro is 5 digits, so a batch can number at most
    /// 99999 records. The two authentication fields have no FieldAlign, so they take FileHelpers'
    /// default left alignment with spaces. Their values come back only in the return file, so they
    /// stay empty when a payment is sent.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240SegmentoZ
    {

        /// <summary>
        /// Obrigatório
        /// Numérico - Fixo 03
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// Fixo "Z"
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "Z";


        /// <summary>
        /// Numérico
        /// Autenticação eletrônica do pagamento. (Código retornado somente para comprovante.)
        /// </summary>
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;

        /// <summary>
        /// Alfanumérico
        /// Protocolo de Autenticação do Pagamento. (Número do protocolo para consulta do pagamento na
        /// internet) Retornado somente para comprovante e em igual posição para os demais Bancos
        /// </summary>
        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
