/*
 * Keeps bank-collection files in a table and moves them between that table and disk. The table
 * name is "Archive" run through the environment's prefix. Each query runs on the connection held
 * by the add-on, through the base repository's helpers, and the fluent mapping below decides the
 * columns. Exportar writes a record's stream into a folder and, for a saved record, stores the
 * file's new creation time through Atualizar. LerArquivo builds an unsaved record from a disk
 * file, and Incluir can then store it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Arquivos
{
    public class TodosOsDeArquivosCobranca : Repositorio<ArquivoCobranca>, ITodosOsDeArquivosCobranca
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// The constructor replaces this base name with whatever ObterPrefixoDeTabelaCobranca
        /// returns for it.
        /// </summary>
        private string _nomeDaTabela = "Archive";

        public TodosOsDeArquivosCobranca(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<ArquivoCobranca>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.ConteudoMemoryStream)
                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.Nome).HasColumnName("FileName")
                .Property(p => p.Data).HasColumnName("FileDate")
                .Property(p => p.Tipo).HasColumnName("FileType")
                .Property(p => p.Conteudo).HasColumnName("File");
        }

        public ArquivoCobranca ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Codigo == codigo);
        }

        public List<ArquivoCobranca> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public List<ArquivoCobranca> ObterTodosPor(List<int> arquivosIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, a => arquivosIds.Contains(a.Codigo));
        }

        public int Incluir(ArquivoCobranca arquivoCobranca)
        {
            var idObjetoCriado = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, arquivoCobranca);
            // The identity value comes back untyped, and Convert.ToInt32 throws OverflowException
            // if it exceeds the int range.
            return Convert.ToInt32(idObjetoCriado);
        }

        public void Remover(ArquivoCobranca arquivoCobranca)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, new List<ArquivoCobranca>() {arquivoCobranca}.ToArray());
        }
        
        public void Remover(int arquivo)
        {
            // Deletes by key in one statement without loading the row; the callback returns null
            // because no result is wanted.
            this.ExecutarComTabela(_bancoDeDadosAddon.BancoDeDados, tabela =>
            {
                tabela.Where(x => x.Codigo == arquivo).Delete();
                return null;
            });
        }

        public void Atualizar(ArquivoCobranca arquivoCobranca)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new List<ArquivoCobranca>() {arquivoCobranca}.ToArray());
        }

        public string Exportar(ArquivoCobranca arquivoCobranca, string caminho, bool removeSeExiste,
            bool usarIdAoCriar = true)
        {
            if (arquivoCobranca is null)
                return null;

            // With usarIdAoCriar, Codigo 7 and Nome "remessa.txt" give "7_remessa.txt" in caminho;
            // without it, a null Nome gives just the folder path.
            var nomeDoArquivo = Path.Combine(
                caminho
                , usarIdAoCriar ? $"{arquivoCobranca.Codigo}_{arquivoCobranca.Nome}" : arquivoCobranca.Nome ?? "");
            var arquivoInfo = new FileInfo(nomeDoArquivo);

            if (removeSeExiste && arquivoInfo.Exists)
                File.Delete(nomeDoArquivo);

            // A new FileInfo is required because FileInfo caches Exists and timestamps at first
            // read, so the old instance would still report the deleted file.
            arquivoInfo = new FileInfo(nomeDoArquivo);
            // The invariant "G" format has no fractional seconds, so a file created at
            // 10:15:30.400 matches a Data of 10:15:30.900 and is not rewritten.
            var possuiDiferencaDeCriacao = arquivoInfo.CreationTime.ToString(CultureInfo.InvariantCulture) != arquivoCobranca.Data.ToString(CultureInfo.InvariantCulture);
            var criarArquivoNovamente = !arquivoInfo.Exists || possuiDiferencaDeCriacao;

            if (!criarArquivoNovamente)
                return nomeDoArquivo;
            
            // The bytes come from ConteudoMemoryStream, not from the mapped Conteudo property.
            File.WriteAllBytes(nomeDoArquivo, arquivoCobranca.ConteudoMemoryStream.ToArray());
            arquivoInfo = new FileInfo(nomeDoArquivo);
            // Storing the real creation time lets the next export with the same name see a match
            // and skip the write.
            arquivoCobranca.Data = arquivoInfo.CreationTime;

            // Only records that already have a database key are updated; a new record just gets
            // its Data changed in memory.
            if (arquivoCobranca.Codigo > 0)
            {
                Atualizar(arquivoCobranca);
            }

            return nomeDoArquivo;
        }

        public ArquivoCobranca LerArquivo(string caminho)
        {
            if (!File.Exists(caminho))
                throw new Exception($"Arquivo não existe [{caminho}]");

            var arquivo = new ArquivoCobranca();
            var arquivoInfo = new FileInfo(caminho);
            arquivo.Data = arquivoInfo.CreationTime;
            // Extension keeps its leading dot, e.g. ".ret"; Codigo stays at its default, so the
            // record is not yet saved.
            arquivo.Tipo = arquivoInfo.Extension;
            arquivo.Nome = arquivoInfo.Name;
            arquivo.ConteudoMemoryStream = new MemoryStream(File.ReadAllBytes(caminho));
            return arquivo;
        }

        public void Remover(List<int> arquivosIds)
        {
            this.ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (bd,tabela) =>
            {
                // One delete for all ids, with Contains turned into an IN filter on the ID column.
                tabela.Where(t => arquivosIds.Contains(t.Codigo)).Delete();
                return null;
            });
        }
    }
}
