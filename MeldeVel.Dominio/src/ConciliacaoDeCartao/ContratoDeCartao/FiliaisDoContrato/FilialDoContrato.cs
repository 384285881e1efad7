/*
 * Links a contract code to a branch id and branch name.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato
{
    public class FilialDoContrato
    {
        public int Id { get; set; }
        public int ContratoCodigo { get; set; }
        public int FilialId { get; set; }
        public string FilialNome { get; set; }
    }
}
