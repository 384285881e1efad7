namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// The fill characters of the Itaú CNAB 240 records' FieldAlign attributes.
    /// </summary>
    public static class CharAlign
    {
        public const char Zero = '0';
        public const char Space = ' ';
        public const char Nine = '9';
    }
}
