/*
 * Declares the store for card brands of an operator. A brand is looked up by numeric id, by
 * consolidator, operator and code together, or listed per operator, and brands are included,
 * updated and removed in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;

public interface ITodasAsBandeiras
{
    BandeiraDaOperadora ObterPor(int id);
    BandeiraDaOperadora ObterPor(string consolidadorCodigo, string operadora, string codigo);
    List<BandeiraDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora);
    /// <summary>
    /// Gives one operator's brands as string key and value pairs rather than as BandeiraDaOperadora
    /// entities.
    /// </summary>
    List<KeyValuePair<string, string>> ObterTodasChavesEValores(string consolidadorCodigo, string codigoDaOperadora);
    List<BandeiraDaOperadora> ObterTodas();
    void Incluir(List<BandeiraDaOperadora> bandeiras);
    void Remover(List<BandeiraDaOperadora> bandeiras);
    List<BandeiraDaOperadora> ObterPorConsoliador(string consolidadorCodigo);
    void Atualizar(List<BandeiraDaOperadora> bandeiras);
}
