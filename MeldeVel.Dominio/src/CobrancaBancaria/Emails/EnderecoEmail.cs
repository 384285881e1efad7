/*
 * Pairs an e-mail address with a display name.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
	public class EnderecoEmail
	{
		public string Email { get; set; }
		public string Nome { get; set; }
	}
}
