/*
 * Thin domain service that hands a list of return occurrences to the injected repository, which
 * does the actual insert.
 */
using System.Collections.Generic;
namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

public class ServicoDeOcorrenciaDeRetornoDePagamento
{
    private readonly ITodasAsOcorrenciasDeRetornoDePagamento _asOcorrenciasDeRetorno;
    public ServicoDeOcorrenciaDeRetornoDePagamento(ITodasAsOcorrenciasDeRetornoDePagamento asOcorrenciasDeRetorno)
    {
        _asOcorrenciasDeRetorno = asOcorrenciasDeRetorno;
    }

    /// <summary>
    /// Passes the list on unchanged. Nothing here checks for null, empty or duplicate entries.
    /// </summary>
    public void IncluirListaDeOcorrencia(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrencias)
    {
        _asOcorrenciasDeRetorno.IncluirListaDeOcorrencia(listaDeOcorrencias);
    }
}
