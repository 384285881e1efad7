using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros
{
	/// <summary>
	/// Period filter on the file date; either bound may be null.
	/// </summary>
	public interface IFiltroRetornoDeDebitoCcPorDataDoArquivo : IFiltroRetornoDebitoCc, IFiltroPorPeriodo
	{
	}
}
