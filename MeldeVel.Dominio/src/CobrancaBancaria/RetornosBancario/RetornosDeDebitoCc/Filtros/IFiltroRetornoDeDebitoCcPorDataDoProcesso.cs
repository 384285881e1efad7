using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros
{
	/// <summary>
	/// Period filter on the processing date; either bound may be null.
	/// </summary>
	public interface IFiltroRetornoDeDebitoCcPorDataDoProcesso : IFiltroRetornoDebitoCc, IFiltroPorPeriodo
	{
	}
}
