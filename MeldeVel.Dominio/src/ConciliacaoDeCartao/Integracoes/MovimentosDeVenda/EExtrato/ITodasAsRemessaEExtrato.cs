/*
 * Store for EExtrato shipments. Shipments are looked up by id or through any number of filters;
 * insert returns an int; update and removal by id are also declared. Two methods take a shipment
 * and a file path and return a string.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;

public interface ITodasAsRemessaEExtrato
{
    RemessaEExtrato ObterPor(int id);
    List<RemessaEExtrato> ObterPor(params IFiltroRemessaEExtrato[] filtros);
    int Incluir(RemessaEExtrato remessa);
    void Atualizar(RemessaEExtrato remessa);
    void Remover(int id);
    string GerarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo);
    string SalvarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo);
}
