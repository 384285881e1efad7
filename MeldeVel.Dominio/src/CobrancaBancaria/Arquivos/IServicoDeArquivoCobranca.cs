/*
 * Service contract for ArquivoCobranca: save with an int result, fetch by id or all, remove by
 * entity or id, and export to or read from a path.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Arquivos
{
    public interface IServicoDeArquivoCobranca
    {
        string Exportar(ArquivoCobranca arquivoCobranca, string caminho = null, bool removeSeExiste = true, bool usarIdAoCriar = true);
        ArquivoCobranca LerArquivo(string caminho);
        ArquivoCobranca ObterPor(int id);
        List<ArquivoCobranca> ObterTodos();
        void Remover(ArquivoCobranca arquivoCobranca);
        void Remover(int arquivoId);
        int Salvar(ArquivoCobranca arquivoCobranca);
    }
}
