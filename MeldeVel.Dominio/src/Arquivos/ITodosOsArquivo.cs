/*
 * Repository contract for Arquivo: lookups by one id, several ids or all records, writes, and
 * export, read and delete by path.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Arquivos
{
    public interface ITodosOsArquivo
    {
        Arquivo ObterPor(int id);
        List<Arquivo> ObterTodos();
        List<Arquivo> ObterTodosPor(List<int> ids);
        int Incluir(Arquivo arquivoCobranca);
        void Remover(Arquivo arquivoCobranca);
        void Remover(int arquivo);
        void Atualizar(Arquivo arquivoCobranca);
        /// <summary>
        /// Unlike IServicoDeArquivo.Exportar, caminho and removeSeExiste have no defaults here, so
        /// every caller must pass them.
        /// </summary>
        string Exportar(Arquivo arquivo, string caminho, bool removeSeExiste, bool usarIdAoCriar = true);
        Arquivo LerArquivo(string caminho);
        void Remover(List<int> arquivosIds);
        void DeletarArquivo(string caminho);
    }
}
