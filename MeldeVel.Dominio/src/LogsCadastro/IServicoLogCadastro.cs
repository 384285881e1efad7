/*
 * Same three operations as ITodosOsLogCadastro over the same LogCadastro type, written with its
 * full namespace because the file lacks that using.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.LogsCadastro
{
    public interface IServicoLogCadastro
    {
        List<MeldeVel.Infra.Tipos.LogsCadastro.LogCadastro> ObterPor(string ambiente, string classe, string objeto);
        void Incluir(List<MeldeVel.Infra.Tipos.LogsCadastro.LogCadastro> logsCadastro);
        void Remover(List<MeldeVel.Infra.Tipos.LogsCadastro.LogCadastro> logsCadastro);
    }
}
