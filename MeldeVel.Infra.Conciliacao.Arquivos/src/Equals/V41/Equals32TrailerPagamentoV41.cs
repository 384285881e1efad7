using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Trailer that closes the payment section. It uses the default fixed mode, so the line must be
    /// exactly 16 characters (2 + 5 + 9); a longer or shorter line is rejected rather than
    /// truncated. QuantidadeDeVendas is parsed through Convert2Decimal, so the count comes back as
    /// a decimal and depends on the same scaling that converter applies to amounts.
    /// </summary>
    [FixedLengthRecord()]
    public class Equals32TrailerPagamentoV41
    {
        //Posição 1 a 2 | 2 Caracteres | Inteiro
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        //Posição 3 a 7 | 5 Caracteres | Inteiro | NSR é o número sequencial do registro. O NSR tem como propósito identificar cada registro de forma única dentro deste arquivo(porém os registros podem se repetir em outra geração de arquivo).
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;

        //Posição 8 a 16 | 9 Caracteres | Inteiro | Quantidade de registros contidos neste arquivo
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal QuantidadeDeVendas;
    }
}
