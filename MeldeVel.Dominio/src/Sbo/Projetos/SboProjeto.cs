/*
 * Holds a project's code, name and active flag as plain strings.
 */
namespace MeldeVel.Dominio.Sbo.Projetos
{
    public class SboProjeto
    {
        public string PrjCode { get; set; }
        public string PrjName { get; set; }
        public string Active { get; set; }
    }
}
