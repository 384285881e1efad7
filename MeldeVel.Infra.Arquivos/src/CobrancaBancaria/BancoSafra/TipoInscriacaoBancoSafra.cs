namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    /// <summary>
    /// Tipo de Inscrição dos Favorecidos e Pagador
    /// </summary>
    public class TipoInscriacaoBancoSafra
    {
        /// <summary>
        /// Informe 0 (Zero) nos campos "Tipo de Inscrição do Cliente" e "Tipo de Inscrição do Pagador" quando não informar o CPF/CNPJ
        /// </summary>
        public const string NaoInformado = "0";

        /// <summary>
        /// Informe 1 (Um) no Campo "Tipo de Inscrição do Cliente e no Campo Tipo de Inscrição do Pagador" para CPF
        /// </summary>
        public const string Cpf = "1";

        /// <summary>
        /// Informe 2 (dois) no Campo "Tipo de Inscrição do Cliente e no Campo Tipo de Inscrição do Pagador" para CNPJ
        /// </summary>
        public const string Cnpj = "2";

        /// <summary>
        /// Informe 3 (Três) no Campo "Tipo de Inscrição do Cliente" para PIS/PASEP/SUS para Pessoas Físicas não titulares de CPF
        /// </summary>
        public const string PisPasep = "3";

        /// <summary>
        /// Informe 9 (Nove) nos campos "Tipo de Inscrição do Cliente e no Campo Tipo de Inscrição do Pagador" para outros 
        /// </summary>
        public const string Outros = "9";
    }
}
