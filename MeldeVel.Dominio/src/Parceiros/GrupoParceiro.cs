/*
 * Plain partner group record: a numeric code and its name.
 */
namespace MeldeVel.Dominio.Parceiros
{
    public class GrupoParceiro
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }
}
