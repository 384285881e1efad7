using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// File trailer record (record type "9"). The widths total 240: 3+4+1+9+6+6+6+205, in
    /// declaration order. CodigoDoLote pads with '9' on the right-aligned side, so an empty or null
    /// value is written as "9999", the batch code the existing comment asks for.
    /// TotalDaQuantidadeDeLotes is an int, zero-padded to six digits, so 2 batches becomes
    /// "000002". The two other counts are strings padded with zeros in the same way.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240TrailerDoArquivo
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
        /// Ser preenchido com '9999'
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 008 a 008
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Tamanho: 9 posições: 008 a 016
        /// Brancos
        /// </summary> 
        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 6 posicoes: 018 a 023
        /// Número de Lotes do arquivo
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        /// <summary>
        /// Tamanho: 6 posicoes: 024 a 029
        /// Número de Registro no arquivo
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        /// <summary>
        /// Tamanho: 6 posicoes: 030 a 035
        /// Número de Registro de Conciliação no arquivo
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        /// <summary>
        /// Tamanho: 205 posicoes: 036 a 240
        /// Brancos.
        /// </summary> 
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
