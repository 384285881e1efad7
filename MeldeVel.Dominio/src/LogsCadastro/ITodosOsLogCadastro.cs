/*
 * Registration logs are read by environment, class and object, and added or removed in lists;
 * String and string are one type.
 */
using MeldeVel.Infra.Tipos.LogsCadastro;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.LogsCadastro
{
    public interface ITodosOsLogCadastro
    {
        List<LogCadastro> ObterPor(String ambiente, String classe, String objeto);
        void Incluir(List<LogCadastro> logsCadastro);
        void Remover(List<LogCadastro> logsCadastro);
    }
}
