/*
 * Store for branches linked to contracts. Branches are read for one contract id or for several,
 * and written in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;

public interface ITodasAsFilialDoContrato
{
    List<FilialDoContrato> ObterPor(int contratoId);
    void Incluir(List<FilialDoContrato> filiais);
    void Atualizar(List<FilialDoContrato> filiais);
    void Remover(List<FilialDoContrato> filiais);
    List<FilialDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos);
}
