/*
 * One reason code and its description, tied to an occurrence by OcorrenciaId.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoCobrancaOcorrenciaMotivo
	{
		public int Id { get; set; }
		public int OcorrenciaId { get; set; }
		public string Motivo { get; set; }
		public string Descricao { get; set; }
	}
}
