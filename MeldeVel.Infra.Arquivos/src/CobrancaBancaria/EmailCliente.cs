/*
 * Holds a recipient's inscription type and number, name and email address.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class EmailCliente
    {
        public int TipoInscricao { get; set; }
        public string Inscricao { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
    }
}
