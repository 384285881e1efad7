/*
 * Movement-type int codes: 0 for inclusion, then the odd values 1, 3, 5, 7 and 9.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores
{
    public static class TipoDeMovimentoBancoDoBrasil
    {
        public const int INCLUSAO = 0;
        public const int CONSULTA = 1;
        public const int ESTORNO = 3;
        public const int ALTERACAO = 5;
        public const int LIQUIDACAO = 7;
        public const int EXCLUSAO = 9;
    }
}
