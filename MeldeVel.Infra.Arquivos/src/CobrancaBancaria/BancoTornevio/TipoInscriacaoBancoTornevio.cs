namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    /// <summary>
    /// Registration type codes, kept as one-character strings. 0 means not informed, and 9 covers
    /// any identifier that is not a CPF, CNPJ or PIS/PASEP.
    /// </summary>
    public class TipoInscriacaoBancoTornevio
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string PisPasep = "3";

        //Outros(incluindo NIAs / NDPLs sem CNPJ ou CPF associados)
        public const string Outros = "9";
    }
}
