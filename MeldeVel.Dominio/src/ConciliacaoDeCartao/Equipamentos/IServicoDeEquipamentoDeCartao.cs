/*
 * Service for card terminals identified by string code: lookup, listing in full or per
 * consolidator, save, remove and inactivate. Withdrawal and return take an
 * EquipamentoDeCartaoHistorico entry rather than the equipment, and that history is read back by
 * code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;

public interface IServicoDeEquipamentoDeCartao
{
    EquipamentoDeCartao ObterPor(string codigo);
    List<EquipamentoDeCartao> ObterTodos();
    List<EquipamentoDeCartao> ObterTodosPor(string consolidadorCodigo);
    void Salvar(EquipamentoDeCartao equipamento);
    void Remover(EquipamentoDeCartao equipamento);
    void Retirar(EquipamentoDeCartaoHistorico equipamentoHistorico);
    void Devolver(EquipamentoDeCartaoHistorico equipamentoHistorico);
    void Inativar(EquipamentoDeCartao equipamento);
    List<EquipamentoDeCartaoHistorico> ObterHistoricoPor(string equipamentoCodigo);
    /// <summary>
    /// System.DateTime is written in full because the file imports only System.Collections.Generic.
    /// </summary>
    EquipamentoDeCartaoHistorico ObterHistoricoPor(string equipamentoCodigo, System.DateTime dataInicio, System.DateTime dataFinal);
}
