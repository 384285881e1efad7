namespace MeldeVel.Dominio.Pagamentos.Enums
{
   /// <summary>
   /// Settlement transaction status; without explicit values Gerado is zero.
   /// </summary>
   public enum StatusDasTransacaosDeBaixa
    {
        Gerado,
        Pago,
        Cancelado,
        // the SAP bill-of-exchange statuses the repositories name: generated/open, paid/processed
        // (service concluded), cancelled (service not concluded)
        Aberto = Gerado,
        NailSent = Gerado,
        Processada = Pago,
        ServicoConcluido = Pago,
        Cancelar = Cancelado,
        NãoServicoConcluido = Cancelado
    }
}
