/*
 * Declares storage for BoletoDeCobrancaSituacao: a read-only default situation plus list-based
 * read, insert, update and removal.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodasAsBoletoDeCobrancaSituacao
    {
        BoletoDeCobrancaSituacao SituacaoPadraoNaoAlterar { get; }
        List<BoletoDeCobrancaSituacao> ObterTodos();

        void Incluir(List<BoletoDeCobrancaSituacao> situacoes);
		void Atualizar(List<BoletoDeCobrancaSituacao> situacoes);
		void Remover(List<BoletoDeCobrancaSituacao> situacoes);
    }

    
}
