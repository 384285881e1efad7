/*
 * Plain data for one occurrence reason: a code, a description and an integer title status.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class MotivoOcorrenciaAdminCredito
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public int StatusTitulo { get; set; }
    }
}
