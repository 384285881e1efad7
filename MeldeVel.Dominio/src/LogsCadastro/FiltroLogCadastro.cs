/*
 * Carries four text criteria, all unset by default, for filtering cadastro log queries.
 */
namespace MeldeVel.Dominio.LogsCadastro
{
    public class FiltroLogCadastro
    {
        public string Ambiente { get; set; }
        public string Classe { get; set; }
        public string Objeto { get; set; }
        public string Origem { get; set; }
    }
}
