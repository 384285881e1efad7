/*
 * Holds an item's code, name and group code as plain strings.
 */
namespace MeldeVel.Dominio.Sbo.Itens
{
    public class SboItem
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string GrupoCodigo { get; set; }
    }
}
