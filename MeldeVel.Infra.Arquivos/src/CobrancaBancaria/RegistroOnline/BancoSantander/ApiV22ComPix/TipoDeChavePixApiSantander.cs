namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV22ComPix
{
    /// <summary>
    /// The DICT key kinds of the registration's TITULO.TIPO-CHAVE-DICT field; NaoInformado when the
    /// slip carries no Pix key.
    /// </summary>
    public static class TipoDeChavePixApiSantander
    {
        public const int NaoInformado = 0;
        public const int Cpf = 1;
        public const int Cnpj = 2;
        public const int Celular = 3;
        public const int Email = 4;
        public const int ChaveAleatoria = 5;
    }
}
