namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao
{
    /// <summary>
    /// The kind of a card consolidator, stored in ConsolidadorDeCartao.Tipo: the codes of the
    /// TipoDeConsolidadorDeCartao table (1 Adquirente, 2 Van).
    /// </summary>
    public enum TipoDoConsolidadorDeCartaoEnum
    {
        Adquirente = 1,
        Van = 2
    }
}
