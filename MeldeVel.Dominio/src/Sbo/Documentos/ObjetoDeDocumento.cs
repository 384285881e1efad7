/*
 * Pairs a numeric document object code with a readable description.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class ObjetoDeDocumento
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
