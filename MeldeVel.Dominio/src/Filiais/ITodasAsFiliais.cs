/*
 * Branch repository contract that returns all branches, optionally from a named database, one
 * branch by code, or only the branches with CNPJ or CPF.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Filiais
{
    public interface ITodasAsFiliais
    {
        List<Filial> ObterTodas(string bancoDeDados = null);
        Filial ObterPor(int codigo);
        Filial ObterPor(int codigo, string bancoDeDados);
        List<Filial> ObterSomenteComCnpjECpf();
    }
}
