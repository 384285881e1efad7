/*
 * Serves billing files by passing each call to the injected ITodosOsDeArquivosCobranca repository.
 * Two methods add behaviour of their own. Exportar falls back to the system temp folder when no
 * path is given. Salvar chooses between insert and update by first looking the file up by its
 * Codigo.
 */
using System.Collections.Generic;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;

namespace MeldeVel.Dominio.CobrancaBancaria.Arquivos
{
    public class ServicoDeArquivoCobranca : IServicoDeArquivoCobranca
    {
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        public ServicoDeArquivoCobranca(ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca)
        {
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
        }
        public string Exportar(ArquivoCobranca arquivoCobranca, string caminho = null, bool removeSeExiste = true, bool usarIdAoCriar = true)
        {
            // A null or empty path both mean the user's temp directory, as returned by
            // Path.GetTempPath.
            if (string.IsNullOrEmpty(caminho)) caminho = Path.GetTempPath();
            return _todosOsDeArquivosCobranca.Exportar(arquivoCobranca, caminho, removeSeExiste, usarIdAoCriar);
        }
        public ArquivoCobranca LerArquivo(string caminho)
        {
            return _todosOsDeArquivosCobranca.LerArquivo(caminho);
        }
        public ArquivoCobranca ObterPor(int id)
        {
            return _todosOsDeArquivosCobranca.ObterPor(id);
        }
        public List<ArquivoCobranca> ObterTodos()
        {
            return _todosOsDeArquivosCobranca.ObterTodos();
        }
        public void Remover(ArquivoCobranca arquivoCobranca)
        {
            _todosOsDeArquivosCobranca.Remover(arquivoCobranca);
        }
        public void Remover(int arquivoId)
        {
            _todosOsDeArquivosCobranca.Remover(arquivoId);
        }
        public int Salvar(ArquivoCobranca arquivoCobranca)
        {
            // If no stored record matches Codigo, the file goes to Incluir and the id Incluir
            // returns is the result. Otherwise Atualizar runs and the Codigo passed in is returned
            // unchanged.
            var arquivo = ObterPor(arquivoCobranca.Codigo);
            if (arquivo == null)
            {
                var arquivoId = _todosOsDeArquivosCobranca.Incluir(arquivoCobranca);
                return arquivoId;
            }
            _todosOsDeArquivosCobranca.Atualizar(arquivoCobranca);
            return arquivoCobranca.Codigo;
        }    
    }
}
