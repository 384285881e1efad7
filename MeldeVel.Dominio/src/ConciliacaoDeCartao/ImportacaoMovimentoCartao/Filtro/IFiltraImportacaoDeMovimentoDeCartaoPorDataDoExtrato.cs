using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

/// <summary>
/// Period filter on the statement file's date; either bound may be null.
/// </summary>
public interface IFiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato : IFiltraImportacaoDeMovimentoDeCartao, IFiltroPorPeriodo
{
}
