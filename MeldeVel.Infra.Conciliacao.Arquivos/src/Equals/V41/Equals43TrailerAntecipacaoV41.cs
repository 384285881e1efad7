using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Trailer that closes the advance section. Like type 32, it uses the default fixed mode and so
    /// requires exactly 16 characters. The count field is read through Convert2Decimal into a
    /// decimal, so compare it with a record count only after the scaling that converter applies.
    /// </summary>
    [FixedLengthRecord()]
    public class Equals43TrailerAntecipacaoV41
    {
        //Posição 1 a 2 | 2 Caracteres | Inteiro | Fixo 43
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
