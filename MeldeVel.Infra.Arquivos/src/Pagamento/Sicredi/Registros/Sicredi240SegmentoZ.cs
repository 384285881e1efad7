using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// Detail record (record type "3") with segment code "Z", carrying payment authentication data.
    /// The widths total 240: 3+4+1+5+1+64+25+127+10. FileHelpers maps the fields by declaration
    /// order, so any width change moves the columns that follow it. The two authentication fields
    /// have no FieldAlign, so they use the library's default padding. They are read back exactly as
    /// they appear in the file.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240SegmentoZ
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
        /// código de serviço que identificará o arquivo e a operação.
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 008 a 008
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Tamanho: 5 posições: 009 a 013
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Tamanho: 1 posições: 014 a 014
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// Tamanho: 64 posições: 015 a 078
        /// </summary> 
        [FieldFixedLength(064)]
        public string AutenticacaoEletronicaDoPagamento;

        /// <summary>
        /// Tamanho: 25 posições: 079 a 103
        /// </summary> 
        [FieldFixedLength(025)]
        public string AutenticacaoBancariaProtocolo;

        /// <summary>
        /// Tamanho: 127 posições: 104 a 230
        /// </summary> 
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        /// <summary>
        /// Tamanho: 10 posições: 231 a 240
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
