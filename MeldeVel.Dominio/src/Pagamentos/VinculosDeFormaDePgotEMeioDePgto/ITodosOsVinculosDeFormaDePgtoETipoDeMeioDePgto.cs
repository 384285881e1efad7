/*
 * Declares the store that links a payment form, given as a string, to a TiposDeMeioPagamento
 * value. It lists, adds, removes and updates links, and looks them up from either side.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public interface ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto
    {
        List<VinculoDeFormaDePgtoEMeioDePgto> ObterTodos();
        void Incluir(VinculoDeFormaDePgtoEMeioDePgto formaDePgtoEMeioDeMeio);
        void Remover(VinculoDeFormaDePgtoEMeioDePgto formaDePgtoEMeioDeMeio);
        VinculoDeFormaDePgtoEMeioDePgto ObterPor(string formaPgto);
        void Atualizar(VinculoDeFormaDePgtoEMeioDePgto obj);
        /// <summary>
        /// Returns a single link for a means of payment, so that side is read as one match.
        /// </summary>
        VinculoDeFormaDePgtoEMeioDePgto ObterPorMeioDePgto(TiposDeMeioPagamento tipoDeMeioDePagamento);
    }
}
