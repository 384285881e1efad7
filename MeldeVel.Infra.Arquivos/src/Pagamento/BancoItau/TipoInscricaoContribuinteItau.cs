/*
 * Integer codes telling a CNPJ inscription (1) apart from a CPF inscription (2).
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau
{
    public class TipoInscricaoContribuinteItau
    {
        #region Tipo Inscrição do Contribuinte

        public const int CNPJ = 1;
        public const int CPF = 2;

        #endregion Tipo Inscrição do Contribuinte
    }
}
