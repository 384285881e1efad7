/*
 * Groups four integer movement-type constants, 0, 5, 7 and 9, with no other members.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240
{
    public class TipoDeMovimentoBancoOriginal
    {
        #region Constantes

        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int LIQUIDACAO = 7;
        public const int EXCLUSAO = 9;

        #endregion
    }
}
