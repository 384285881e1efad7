using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    /// <summary>
    /// Batch header (L0): 2+8+2+6 = 18 characters. DataMovimento is kept as a raw AAAAMMDD string,
    /// with no date conversion.
    /// </summary>
    [FixedLengthRecord]
    public class SoftwareExpressValeShopL0HeaderLoteV16B
    {
        // L0
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        // Data do Movimento no Formato do AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;
        
        // BR - Real Brasileiro
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoMoeda;

        // Sequencial do Registro Inicia em 1 e é incrementat a cada registro
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
