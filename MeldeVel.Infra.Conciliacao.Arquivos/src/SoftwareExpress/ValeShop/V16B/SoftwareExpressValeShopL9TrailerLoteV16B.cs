using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    /// <summary>
    /// Batch trailer (L9): 2+6+14+6 = 28 characters. TotalRegistro and TotalValores are kept as
    /// strings, so any numeric check against the batch needs its own parsing.
    /// </summary>
    [FixedLengthRecord]
    public class SoftwareExpressValeShopL9TrailerLoteV16B
    {
        // L9
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        // Número total de Registro do Lote
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        // Valores
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalValores;

        // Sequencial do Registro Inicia em 1 e é incrementat a cada registro
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
