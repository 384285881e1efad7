/*
 * Handles stored files (Arquivo) in the logged company's database and moves their content between
 * the database and disk. Besides CRUD by id or id list, Exportar writes an entity's bytes to a
 * folder. It reuses an existing file whose creation time matches the stored Data, then saves the
 * new time back. LerArquivo builds an unsaved Arquivo from a file on disk, which Incluir can then
 * store.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Arquivos
{
    public class TodosOsArquivo : Repositorio<Arquivo>, ITodosOsArquivo
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsArquivo(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        public Arquivo ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }

        public List<Arquivo> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public List<Arquivo> ObterTodosPor(List<int> ids)
        {
            return ObterPor(_empresaLogada.CompanyDb, a => ids.Contains(a.Id));
        }

        public int Incluir(Arquivo arquivo)
        {
            var identity = IncluirComIdentity(_empresaLogada.CompanyDb, arquivo);
            return Convert.ToInt32(identity);
        }

        public void Remover(Arquivo arquivo)
        {
            Remover(_empresaLogada.CompanyDb, arquivo);
        }

        public void Remover(int arquivo)
        {
            // Deletes by id directly in SQL without loading the row; the callback returns null
            // since ExecutarComTabela expects a return value.
            this.ExecutarComTabela<Arquivo>(_empresaLogada.CompanyDb, tabela =>
            {
                tabela.Where(x => x.Id == arquivo).Delete();
                return null;
            }
            );
        }

        public void Atualizar(Arquivo arquivo)
        {
            Atualizar(_empresaLogada.CompanyDb, arquivo);
        }

        public string Exportar(Arquivo arquivo, string caminho, bool removeSeExiste, bool usarIdAoCriar = true)
        {
            if (arquivo == null)
                return null;

            // ?? binds tighter than ?:, so the fallback to "" applies only without the id. Id 12
            // with Nome "a.pdf" gives "12_a.pdf", and Id 12 with a null Nome gives "12_".
            var nomeDoArquivo = usarIdAoCriar ? $"{arquivo.Id}_{arquivo.Nome}" : arquivo.Nome ?? "";
            var caminhoParaExportar = Path.Combine(caminho, nomeDoArquivo);

            FileInfo fileInfo = new FileInfo(caminhoParaExportar);

            if (removeSeExiste && fileInfo.Exists)
                File.Delete(caminhoParaExportar);

            // FileInfo caches its state, so a fresh instance is needed after a possible delete for
            // Exists and CreationTime to be current.
            fileInfo = new FileInfo(caminhoParaExportar);
            // Invariant DateTime strings stop at whole seconds, so times differing only below one
            // second count as equal and the file is reused.
            var dataLocalDiferenteDaDataDoBanco = fileInfo.CreationTime.ToString(CultureInfo.InvariantCulture) != arquivo.Data.ToString(CultureInfo.InvariantCulture);
            var exportar = !fileInfo.Exists || dataLocalDiferenteDaDataDoBanco;
            if (!exportar) return caminhoParaExportar;


            // MemoryStream.ToArray copies the whole buffer whatever the stream's Position is.
            File.WriteAllBytes(caminhoParaExportar, arquivo.ConteudoMemoryStream.ToArray());
            fileInfo = new FileInfo(caminhoParaExportar);

            // Storing the file's creation time lets the next export of this entity find equal
            // times and skip the write.
            arquivo.Data = fileInfo.CreationTime;
            if (arquivo.Id > 0)
            {
                //Apenas atualiza a data pq já esta gravado na no banco
                Atualizar(arquivo);
            }

            return caminhoParaExportar;
        }

        /// <summary>
        /// Returns a new Arquivo with a default Id. Tipo takes the extension with its dot, so
        /// "a.pdf" gives Tipo ".pdf" and Nome "a.pdf". The full content is read into memory.
        /// </summary>
        public Arquivo LerArquivo(string caminho)
        {
            if (!File.Exists(caminho))
                throw new Exception("Arquivo não existe [" + caminho + "]");

            var arquivo = new Arquivo();

            var fileInfo = new FileInfo(caminho);
            arquivo.Data = fileInfo.CreationTime;
            arquivo.Tipo = fileInfo.Extension;
            arquivo.Nome = fileInfo.Name;
            arquivo.ConteudoMemoryStream = new MemoryStream(File.ReadAllBytes(caminho));

            return arquivo;
        }

        public void Remover(List<int> arquivosIds)
        {
            // All ids go into one delete statement.
            this.ExecutarComBancoETabela<Arquivo>(
                _empresaLogada.CompanyDb,
                (bd, tabela) =>
                {
                    tabela.Where(t => arquivosIds.Contains(t.Id)).Delete();
                    return null;
                }
            );
        }

        public void DeletarArquivo(string caminho)
        {
            if (File.Exists(caminho))
                File.Delete(caminho);
        }
    }
}
