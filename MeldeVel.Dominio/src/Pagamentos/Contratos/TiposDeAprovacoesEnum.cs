/*
 * Lists the approval kinds with display descriptions: Nenhum is 0 and the default, then Previsao
 * 1, Ordem 2 and PrevisaoOrdem 3.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public enum TiposDeAprovacoesEnum
    {
        [Description("Não Informado")]
        Nenhum = 0,
        [Description("Previsão de Pagamento")]
        Previsao,
        [Description("Ordem de Pagamento")]
        Ordem,
        [Description("Previsão/Ordem de Pagamento")]
        PrevisaoOrdem
    }
}
