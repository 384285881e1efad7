namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    /// <summary>
    /// Posição 01-02 – Tipo de Inscrição do Cliente:
    /// "0" – Isento / Não informado(1)
    /// "1" – CPF(2)
    /// "2" – CNPJ
    /// "3" – CPF do Sacador
    /// "4" – CNPJ do Sacador
    /// </summary>
    public class TipoInscriacaoBancoQiSociedade
    {
        /// <summary>
        /// Codes 3 and 4 identify the drawer's document instead of the client's own.
        /// </summary>
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
