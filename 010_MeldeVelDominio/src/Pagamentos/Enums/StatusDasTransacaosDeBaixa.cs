namespace MeldeVel.Dominio.Pagamentos.Enums
{
   /// <summary>
   /// Settlement transaction status; without explicit values Gerado is zero.
   /// </summary>
   public enum StatusDasTransacaosDeBaixa
    {
        Gerado,
        Pago,
        Cancelado
    }
}
