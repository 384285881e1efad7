namespace MeldeVel.Infra.Arquivos.Layouts
{
    /// <summary>
    /// Layout version codes written into the header. Width varies: most are three digits, but
    /// VINTE_E_DOIS, QUARENTA, TRINTA_E_UM and SESSENTA are two, so choose the constant whose width
    /// the layout expects.
    /// </summary>
    public static class VersaoDoLayoutDoArquivo
    {
        /// <summary>
        /// 001 - Versão atual do leiaute do SISPAG para TED.
        /// </summary>
        public const string ZERO_ZERO_UM = "001";

        /// <summary>
        /// 006 - Versão atual do Sispag para pagamentos em geral.
        /// </summary>
        public const string ZERO_ZERO_SEIS = "006";

        /// <summary>
        /// 007 - Versão atual do Sispag para Tributos.
        /// </summary>
        public const string ZERO_ZERO_SETE = "007";

        /// <summary>
        /// 010 - Versão atual do Sispag para TED.
        /// </summary>
        public const string ZERO_DEZ = "010";

        /// <summary>
        /// 012 - Versão atual do Sispag para Cobranças Diversas.
        /// </summary>
        public const string ZERO_DOZE = "012";

        /// <summary>
        /// 018 - Versão atual do Sispag para Concentração Bancária - TED.
        /// </summary>
        public const string ZERO_DEZOITO = "018";

        /// <summary>
        /// 020 - Versão atual do Sispag para Devolução de Títulos a Vencer.
        /// 020 - Versão atual do Sispag para Comando Prévio de Restituição.
        /// </summary>
        public const string ZEROVINTE = "020";

        /// <summary>
        /// 22 - Versão atual do Sispag para pagamentos em geral para o BRADESCO.
        /// </summary>
        public const string VINTE_E_DOIS = "22";

        /// <summary>
        /// 030 - Versão do Sispag Cobrança Sem Papel.
        /// </summary>
        public const string ZEROTRINTA = "030";

        /// <summary>
        /// 031 - Versão Atual do SISPAG para adquirencia Ralnodex
        /// </summary>
        public const string ZEROTRINTAEUM = "031";

        /// <summary>
        /// 040 - Versão atual do Sispag para DivCred - Dívida Ativa da União.
        /// </summary>
        public const string ZEROQUARENTA = "040";

        /// <summary>
        /// 041 - Versão atual do Sispag para Compensação de Cheques - Imagem
        /// </summary>
        public const string ZEROQUARENTAEUM = "041";

        /// <summary>
        /// 060 - Versão atual do Sispag para Débito em Conta Corrente de Concessionárias.
        /// </summary>
        public const string ZEROSESSENTA = "060";

        /// <summary>
        /// 067 - Versão atual do Sispag para Débito em Conta Corrente de Tributos Estaduais (SP) - 
        /// TES - DOAÇÃO.
        /// </summary>
        public const string ZEROSESSENTA_E_SETE = "067";

        /// <summary>
        /// 080 - Versão atual do Sispag para Pagamentos em geral para o BTG.
        /// </summary>
        public const string ZEROOITENTA = "080";

        /// <summary>
        /// 042 - Versão do Sispag Cobrança Sem Papel2.
        /// </summary>
        public const string QUARENTA_E_DOIS = "042";

        /// <summary>
        /// 043 - Versão do Sispag Cobrança Sem Papel3
        /// </summary>
        public const string QUARENTA_E_TRES = "043";

        /// <summary>
        /// 045 - Versão do Sispag Cobrança Sem Papel.
        /// </summary>
        public const string QUARENTA_E_CINCO = "045";

        /// <summary>
        /// 046 - Versão atual do Sispag para DivCred - Dívida Ativa da União.
        /// </summary>
        public const string QUARENTA_E_SEIS = "046";

        /// <summary>
        /// 047 - Versão atual do SISPAG para Compensação de Cheques - Imagem.
        /// </summary>
        public const string QUARENTA_E_SETE = "047";

        /// <summary>
        /// 050 - Versão atual do layout Regularização de Pagamentos
        /// </summary>
        public const string ZERO_CINQUENTA = "050";

        /// <summary>
        /// 081 - Versão atual do Sispag para Cobrança de Tarifas - Pessoa Física.
        /// </summary>
        public const string OITENTA_E_UM = "081";

        /// <summary>
        /// 082 - Versão atual do Sispag para Cobrança de Tarifas - Pessoa Jurídica.
        /// </summary>
        public const string OITENTA_E_DOIS = "082";

        /// <summary>
        /// 083 - Versão atual do Sispag para Reembolso de Tarifas - Pessoa Fisica.
        /// </summary>
        public const string OITENTA_E_TRES = "083";

        /// <summary>
        /// 084 - Versão atual do Sispag para Reembolso de Tarifas - Pessoa Juridica.
        /// </summary>
        public const string OITENTA_E_QUATRO = "084";

        /// <summary>
        /// 088 - Versão atual do Sispag CNAB240 PN12 do SOI996.
        /// </summary>
        public const string OITENTA_E_OITO = "088";

        /// <summary>
        /// 089 - Versão atual do Sispag CNAB240 PN12 do SOI995.
        /// </summary>
        public const string OITENTA_E_NOVE = "089";

        /// <summary>
        /// 087 - Versão atual do Sispag para Credito Pessoal - Não Processar.
        /// </summary>
        public const string OITENTA_E_SETE = "087";
        /// <summary>
        /// 40 Constante original da versão 40
        /// </summary>
        public const string QUARENTA = "40";
        /// <summary>
        /// 30 Constante original da versão 30
        /// </summary>
        public const string TRINTA = "030";
        /// <summary>
        /// 31 Constante original da versão 31
        /// </summary>
        public const string TRINTA_E_UM = "31";
        /// <summary>
        /// 60 Constante original da versão 60
        /// </summary>
        public const string SESSENTA = "60";
        /// <summary>
        /// 101 Constante original da versão 101 Banco Abc
        /// </summary>
        public const string CENTO_E_UM = "101";
        /// <summary>
        /// 103 Versão atual do Sispag para Recarga de Celular e outros services do BUSINESS
        /// </summary>
        public const string CENTO_E_TRES = "103";
        /// <summary>
        /// 107 Versão atual do Sispag para Pagamentos em geral para o BS2
        /// </summary>
        public const string CENTO_E_SETE = "107";

    }
}
