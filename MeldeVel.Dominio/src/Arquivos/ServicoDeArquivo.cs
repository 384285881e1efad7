/*
 * Passes file operations straight through to the injected ITodosOsArquivo store. It adds only two
 * behaviours of its own: a temp-folder default for export paths, and an insert-or-update choice
 * when saving.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.Arquivos
{
    public class ServicoDeArquivo : IServicoDeArquivo
    {
        private readonly ITodosOsArquivo _todosOsArquivo;

        public ServicoDeArquivo(ITodosOsArquivo todosOsArquivo)
        {
            _todosOsArquivo = todosOsArquivo;
        }

        public string Exportar(Arquivo arquivo, string caminho = null, bool removeSeExiste = true,
            bool usarIdAoCriar = true)
        {
            // A null or empty path falls back to the system temp folder before the store exports.
            if (String.IsNullOrEmpty(caminho)) caminho = Path.GetTempPath();
            return _todosOsArquivo.Exportar(arquivo, caminho, removeSeExiste, usarIdAoCriar);
        }

        public Arquivo LerArquivo(string caminho)
        {
            return _todosOsArquivo.LerArquivo(caminho);
        }

        public Arquivo ObterPor(int id)
        {
            return _todosOsArquivo.ObterPor(id);
        }

        public List<Arquivo> ObterTodosPor(List<int> ids)
        {
            return _todosOsArquivo.ObterTodosPor(ids);
        }

        public List<Arquivo> ObterTodos()
        {
            return _todosOsArquivo.ObterTodos();
        }

        public void Remover(Arquivo arquivo)
        {
            _todosOsArquivo.Remover(arquivo);
        }

        public int Salvar(Arquivo arquivo)
        {
            // Insert versus update rests only on a lookup by the entity's Id, so a record found
            // under that Id is overwritten.
            var arquivoExistente = this.ObterPor(arquivo.Id);
            if (arquivoExistente == null)
            {
                // The insert result is the id the store returns, since Id is an identity column
                // assigned on insert.
                int id = _todosOsArquivo.Incluir(arquivo);
                return id;
            }
            else
            {
                _todosOsArquivo.Atualizar(arquivo);
                // On update the caller's own Id is returned unchanged.
                return arquivo.Id;
            }
        }

        public void DeletarArquivo(string caminho)
        {
            _todosOsArquivo.DeletarArquivo(caminho);
        }
    }
}
