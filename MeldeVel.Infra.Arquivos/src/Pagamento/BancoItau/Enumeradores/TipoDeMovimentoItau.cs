/*
 * Int codes that mix movement actions (0, 4, 512 to 999) with inscription kinds (CPF 1,
 * CNPJ_COMPLETO 2, CNPJ_RAIZ 3), so a value only has meaning in its field.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.Enumeradores
{
    public static class TipoDeMovimentoItau
    {
        public const int INCLUSAO_DE_PAGAMENTO = 0;
        public const int CPF = 1;
        public const int CNPJ_COMPLETO = 2;
        public const int CNPJ_RAIZ = 3;
        public const int INCLUSAO_DE_HOLERITE = 4;
        public const int ALTERACAO_DE_HOLERITE = 512;
        public const int ALTERACAO_DO_VALOR = 517;
        public const int ALTERACAO_DA_DATA = 519;
        public const int EXCLUSAO_DE_HOLERITE = 998;
        public const int EXCLUSAO_DO_PAGAMENTO = 999;
    }
}
