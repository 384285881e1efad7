/*
 * Plain data for one error occurrence: a code, a description and an integer title status.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class OcorrenciaErroAdminCredito
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public int StatusTitulo { get; set; }

    }
}
