/*
 * Declares reads of partners' payment forms, either all of them or those for one partner code,
 * with an optional bancoDeDados name.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodasAsFormaDePagamentoParceiro
    {
        List<FormaDePagamentoParceiro> ObterTodas(string bancoDeDados = null);
        List<FormaDePagamentoParceiro> ObterTodasPor(string codigoDoParceiro, string bancoDeDados = null);
    }
}
