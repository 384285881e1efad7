/*
 * Service for EExtrato shipments. A shipment is created from a movement filter, which returns its
 * id. It can then be processed or saved to a file path, cancelled, or removed in batches.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;

public interface IServicoRemessaEExtrato
{
    RemessaEExtrato ObterPor(int id);
    int NovaRemessa(FiltroMovimentoDeVendaEExtrato filtro);
    List<RemessaEExtrato> ObterPor(FiltroRemessaEExtrato filtro);
    List<RemessaEExtratoLinha> ObterLinhasPor(int remessaId);
    /// <summary>
    /// Procesar and SalvarArquivo both take a shipment and a file path and return a string.
    /// </summary>
    string Procesar(RemessaEExtrato remessa, string caminhoDoArquivo);
    void Cancelar(RemessaEExtrato remessa);
    void Remover(List<RemessaEExtrato> remessas);
    string SalvarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo);
}
