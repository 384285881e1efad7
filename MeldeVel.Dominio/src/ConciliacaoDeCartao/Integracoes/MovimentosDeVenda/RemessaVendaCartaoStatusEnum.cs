/*
 * Shipment status with Description texts; value 0 is labelled as all statuses.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda;

public enum RemessaVendaCartaoStatusEnum
{
    [Description("Todos os status")]
    Nenhum = 0,

    [Description("Aberto")]
    Aberto = 1,

    [Description("Processado")]
    Processado = 2,
    /// <summary>
    /// EmAberto and Gerado alias Aberto (1) and Processado (2) and carry the same descriptions.
    /// </summary>
    [Description("Aberto")]
    EmAberto = Aberto,
    [Description("Processado")]
    Gerado = Processado
}
