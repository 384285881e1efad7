/*
 * Store for terminal history entries. Entries are read by equipment code alone or with a start and
 * end date, written in batches, and removed either as a list or by equipment code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;

public interface ITodosOsEquipementoDeCartaoHistorico
{
    EquipamentoDeCartaoHistorico ObterPor(string equipamentoCodigo, System.DateTime dataInicio, System.DateTime dataFinal);
    List<EquipamentoDeCartaoHistorico> ObterPor(string equipamentoCodigo);
    void Incluir(List<EquipamentoDeCartaoHistorico> historicos);
    void Atualizar(List<EquipamentoDeCartaoHistorico> historicos);
    void Remover(List<EquipamentoDeCartaoHistorico> historicos);
    void Remover(string equipamentoCodigo);
}
