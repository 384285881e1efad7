namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
    /// <summary>
    /// Código para identificar se a cobrança é Simples, Vinculada, Caucionada ou Descontada. Conteúdo: 
    /// </summary>
    public class TipoCobrancaBancoDoBrasil
    {
        /// <summary>
        /// Cobrança Simples
        /// </summary>
        public const string CobrancaSimples = "1"; //Carteiras 11, 12, 15, 18, 31
        /// <summary>
        /// Cobrança Vinculada
        /// </summary>
        public const string CobrancaVinculada = "2";
        /// <summary>
        /// Cobrança Descontada 
        /// </summary>
        public const string CobrancaDescontada = "4"; // Carteiras: 17, 18, 51
        /// <summary>
        /// 7 = Cobrança Vinculada Carteira 17
        /// </summary>
        public const string CobrancaSimplesCarteira7 = "7";
        /// <summary>
        /// Cobrança Vendor
        /// </summary>
        public const string CobrancaVendor = "8";

        /// <summary>
        /// Obtém a modalidade de acordo com a carteira do Banco do Brasil
        /// </summary>
        /// <param name="codigoCarteira">Código da carteira. <example>11, 12, 31</example></param>
        /// <returns></returns>
        public static int ObterModalidade(string codigoCarteira)
        {
            // Maps the cobrança type code (1, 2, 4, 7, 8) to a modality number. Any other or null
            // code gives 1, the same as simple cobrança.
            switch (codigoCarteira)
            {
                case "1":
                case "7":
                    return 1;
                case "2":
                    return 3;
                case "4":
                    return 2;
                case "8":
                    return 4;
                default:
                    return 1;
            }
        }
    }
}
