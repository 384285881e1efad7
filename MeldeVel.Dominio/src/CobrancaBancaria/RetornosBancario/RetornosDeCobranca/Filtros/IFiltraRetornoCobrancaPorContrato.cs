/*
 * Filter contract carrying one ContratoId for RetornoCobranca queries.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros
{
	public interface IFiltraRetornoCobrancaPorContrato : IFiltraRetornoCobranca
	{
		int ContratoId { get; set; }
	}
}
