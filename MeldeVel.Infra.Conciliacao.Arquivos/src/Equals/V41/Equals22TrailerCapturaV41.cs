/*
 * Maps a 16-character trailer line for FileHelpers: a 2-character type, a 5-character Nsr and a
 * 9-character count that Convert2Decimal turns into a decimal.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    [FixedLengthRecord()]
    public class Equals22TrailerCapturaV41
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal QuantidadeDeVendas;
    }
}
