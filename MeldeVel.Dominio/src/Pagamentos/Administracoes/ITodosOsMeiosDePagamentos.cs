/*
 * Resolves a payment code to the IMeioDePagamento interface, not to a concrete method type.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsMeiosDePagamentos
    {
        IMeioDePagamento ObterPor(int codigoDoPagamento);
    }
}
