/*
 * Repository contract for ArquivoCobranca: reads by codigo, by id list or all, Incluir returning
 * an int, updates, removals, and export and read by path.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Arquivos
{
    public interface ITodosOsDeArquivosCobranca
    {
        ArquivoCobranca ObterPor(int codigo);
        List<ArquivoCobranca> ObterTodos();
        List<ArquivoCobranca> ObterTodosPor(List<int> arquivosIds);
        int Incluir(ArquivoCobranca arquivoCobranca);
        void Remover(ArquivoCobranca arquivoCobranca);
        void Remover(int arquivo);
        void Atualizar(ArquivoCobranca arquivoCobranca);
        /// <summary>
        /// Unlike IServicoDeArquivoCobranca.Exportar, caminho and removeSeExiste have no defaults
        /// here.
        /// </summary>
        string Exportar(ArquivoCobranca arquivoCobranca, string caminho,bool removeSeExiste, bool usarIdAoCriar = true);
        ArquivoCobranca LerArquivo(string caminho);
        void Remover(List<int> arquivosIds);
    }
}
