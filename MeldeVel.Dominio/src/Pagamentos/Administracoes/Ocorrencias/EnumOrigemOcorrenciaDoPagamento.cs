/*
 * Origins a payment occurrence can record, each with an explicit value from 0 to 13, so reordering
 * members does not change the numbers.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias
{
    public enum EnumOrigemOcorrenciaDoPagamento
    {
        /// <summary>
        /// Zero, so an unset field of this type reads as NaoInformada.
        /// </summary>
        NaoInformada = 0,
        GeracaoPagamento = 1,
        GeracaoRemessa = 2,
        RetornoRemessa = 3,
        VinculoDeDda = 4,
        CancelamentoPagamento = 5,
        BaixaManual = 6,
        DesfazerVinculoDda = 7,
        AlteracaoDeSituacaoDePagamento = 8,
        AprovacaoPrevisao = 9,
        ReprovacaoPrevisao = 10,
        EstornoDeBaixa = 11,
        PagamentoOnline = 12,
        PorBloqueioDePagamento = 13
    }
}
