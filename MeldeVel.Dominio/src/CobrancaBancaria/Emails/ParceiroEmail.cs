/*
 * Implements IParceiroEmail with only a partner code and name.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
	public class ParceiroEmail : IParceiroEmail
	{
		public string ParceiroCodigo { get; set; }
		public string ParceiroNome { get; set; }
	}
}
