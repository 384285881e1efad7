namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial
{
    /// <summary>
    /// Tabela 28 – Forma de Cadastramento (Posição 13)
    /// </summary>
    public class FormaDeCadastramentoBancoIndustrial
    {
        /// <summary>
        /// Com Cadastramento
        /// </summary>
        public const string ComCadastramento = "1";

        /// <summary>
        /// Sem Cadastramento
        /// </summary>
        public const string SemCadastramento = "2";
    }

    /// <summary>
    /// Tabela 29 – Tipo de Carteira (Posição 14)
    /// </summary>
    public class TipoDeCarteiraBancoIndustrial
    {
        /// <summary>
        /// Cobrança Simples
        /// </summary>
        public const string CobrancaSimples = "1";

        /// <summary>
        /// Cobrança Vinculada
        /// </summary>
        public const string CobrancaVinculada = "2";

        /// <summary>
        /// Cobrança Caucionada
        /// </summary>
        public const string CobrancaCaucionada = "3";

        /// <summary>
        /// Cobrança Descontada
        /// </summary>
        public const string CobrancaDescontada = "4";

        /// <summary>
        /// Cobrança Vendor
        /// </summary>
        public const string CobrancaVendor = "5";
    }

    /// <summary>
    /// Tabela 30 – Tipo de Documento (Posição 15)
    /// </summary>
    public class TipoDeDocumentoBancoIndustrial
    {
        /// <summary>
        /// Tradicional
        /// </summary>
        public const string Tradicional = "1";

        /// <summary>
        /// Escritural
        /// </summary>
        public const string Escritural = "2";
    }

    /// <summary>
    /// Tabela 31 – Tipo de Moeda (Posição 25)
    /// </summary>
    public class TipoDeMoedaBancoIndustrial
    {
        /// <summary>
        /// Dolar
        /// </summary>
        public const string Dolar = "2";

        /// <summary>
        /// Idtr
        /// </summary>
        public const string Idtr = "3";

        /// <summary>
        /// Fajtr
        /// </summary>
        public const string Fajtr = "5";

        /// <summary>
        /// Cub
        /// </summary>
        public const string Cub = "6";

        /// <summary>
        /// Moeda Nacional
        /// </summary>
        public const string MoedaNacional = "0";
    }

    /// <summary>
    /// Tabela 32 – Tipo de Distribuição do Bloqueto (Posição 20)
    /// </summary>
    public class TipoDistribuicaoBloquetoBancoIndustrial
    {
        /// <summary>
        /// Banco Distribui
        /// </summary>
        public const string BancoDistribui = "1";

        /// <summary>
        /// Cliente Distribui
        /// </summary>
        public const string ClienteDistribui = "2";
    }

    /// <summary>
    /// Tabela 33 – Tipo de Emissão do Bloqueto (Posição 12)
    /// </summary>
    public class TipoEmissaoBloquetoBancoIndustrial
    {
        /// <summary>
        /// Banco Emite e Processa Registro
        /// </summary>
        public const string BancoEmiteEProcessaRegistro = "1";

        /// <summary>
        /// Cliente Emite Banco Processa Registro
        /// </summary>
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }

    /// <summary>
    /// Tabela 26 – Tipo de Inscrição (Posição 02 – 03)
    /// </summary>
    public class TipoInscriacaoBancoIndustrial
    {
        /// <summary>
        /// Não Informado 
        /// </summary>
        public const string NaoInformado = "0";

        /// <summary>
        /// CPF
        /// </summary>
        public const string Cpf = "1";

        /// <summary>
        /// CNPJ
        /// </summary>
        public const string Cnpj = "2";

        /// <summary>
        /// CPF do Sacador
        /// </summary>
        public const string CpfDoSacador = "3";

        /// <summary>
        /// CNPJ do Sacador
        /// </summary>
        public const string CnpjDoSacador = "4";
    }
}
