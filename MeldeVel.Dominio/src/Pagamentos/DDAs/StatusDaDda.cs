/*
 * Pairs a DDA status code with its description.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs
{
    public class StatusDaDda
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }

        public StatusDaDda() { }
    }
}
