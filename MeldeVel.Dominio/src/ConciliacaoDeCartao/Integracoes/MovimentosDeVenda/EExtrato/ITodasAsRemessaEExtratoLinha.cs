/*
 * Repository contract for RemessaEExtratoLinha rows, keyed by remessaId. It reads the rows of one
 * remessa, inserts a batch of rows, or removes rows by remessaId.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public interface ITodasAsRemessaEExtratoLinha
    {
        List<RemessaEExtratoLinha> ObterPor(int remessaId);
        void Incluir(List<RemessaEExtratoLinha> remessasLinhas);
        void Remover(int remessaId);
    }
}
