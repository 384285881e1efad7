/*
 * Service contract for Arquivo records: save, fetch, remove, export them to a path, read them back
 * from a path, and delete a path.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Arquivos
{
    public interface IServicoDeArquivo
    {
        /// <summary>
        /// Only the Arquivo is required; caminho defaults to null and both flags default to true.
        /// </summary>
        string Exportar(Arquivo arquivo, string caminho = null, bool removeSeExiste = true, bool usarIdAoCriar = true);
        Arquivo LerArquivo(string caminho);
        Arquivo ObterPor(int id);
        List<Arquivo> ObterTodosPor(List<int> ids);
        List<Arquivo> ObterTodos();
        void Remover(Arquivo arquivo);
        int Salvar(Arquivo arquivo);
        void DeletarArquivo(string caminho);
    }
}
