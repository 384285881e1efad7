/*
 * Declares inclusion of a boleto payable under a given contract, returning an int.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar
{
    public interface ITodasAsContasAPagar
    {
        int Incluir(ContaAPagarBoletoSap contaAPagarBoletoSap, ContratoBancarioDePagamento contrato);
    }

}
