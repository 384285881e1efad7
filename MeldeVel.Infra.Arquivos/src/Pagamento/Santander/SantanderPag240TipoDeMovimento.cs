namespace MeldeVel.Infra.Arquivos.Pagamento.Santander
{
    /// <summary>
    /// Codes written as the numeric movement type in this bank's payment files.
    /// </summary>
    public static class SantanderPag240TipoDeMovimento
    {
        public static int Inclusao = 0;
        public static int Estorno = 3;
        public static int Alteracao = 5;
        public static int ExclusaoCompror = 8;
        public static int Exclusao = 9;
    }
}
