using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    /// <summary>
    /// Record type 9: 1 + 9 + 390 = 400 characters. Only the type and the nine-digit count carry
    /// data.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet9TrailerV101
    {
        /// <summary>
        /// 1 numérico
        /// 9 – Trailer de Arquivo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        /// <summary>
        /// 9 numérico
        /// Quantidade total de registros (todos os tipos)
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;
        /// <summary>
        /// 390 alfanumérico
        /// Reservado para a GetNet (filler)
        /// </summary>
        [FieldFixedLength(390)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}
