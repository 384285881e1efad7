using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

/// <summary>
/// Period filter on the import's creation date; either bound may be null.
/// </summary>
public interface IFiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao : IFiltraImportacaoDeMovimentoDeCartao, IFiltroPorPeriodo
{
}
