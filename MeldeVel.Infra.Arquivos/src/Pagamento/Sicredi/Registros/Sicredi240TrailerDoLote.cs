using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// Batch trailer record (record type "5"). The widths total 240: 3+4+1+9+6+18+18+6+165+10, and
    /// FileHelpers lays them out in declaration order. TotalDaQuantidadeDeRegistrosDoLote is an
    /// int, zero-padded to six digits. TotalValorPagos is an 18-column amount passed through
    /// TwoDecimalsConverter, wider than the 15-column amounts in the detail segments.
    /// QuantidadeMoeda and NumeroAvisoDebito are strings zero-padded on the left. Ocorrencias has
    /// no FieldAlign, so it uses the library's default padding.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240TrailerDoLote
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 008 a 008
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Tamanho: 9 posições: 008 a 016
        /// Brancos
        /// </summary> 
        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 6 posicoes: 018 a 023
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// Tamanho: 18 posicoes: 024 a 041
        /// </summary> 
        [FieldFixedLength(018)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        /// <summary>
        /// Tamanho: 18 posicoes: 042 a 059
        /// Quantidade de moedas
        /// </summary> 
        [FieldFixedLength(018)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Tamanho: 6 posicoes: 060 a 065
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        /// <summary>
        /// Tamanho: 165 posicoes: 066 a 230
        /// Brancos.
        /// </summary> 
        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tamanho: 10 posições: 231 a 240
        /// </summary> 
        [FieldFixedLength(010)]
        public string Ocorrencias;
    }
}
