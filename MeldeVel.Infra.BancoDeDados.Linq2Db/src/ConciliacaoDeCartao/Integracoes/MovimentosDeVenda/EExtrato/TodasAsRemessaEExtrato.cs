/*
 * Stores RemessaEExtrato records in a per-company table and produces an export file from them.
 * Every query and write goes through the base repository against the logged-in company's database.
 * GerarArquivo writes the file through FileHelpers' MultiRecordEngine: first one header record,
 * then one data record per group of remittance lines. It then reads the bytes back, stores them
 * through the billing-file repository, and stamps the remittance with the new file id, status and
 * name. SalvarArquivo does the reverse and writes the stored bytes back to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using FileHelpers;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Layouts;
using LinqToDB;
using LinqToDB.Mapping;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class TodasAsRemessaEExtrato : Repositorio<RemessaEExtrato>, ITodasAsRemessaEExtrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly string _nomeDaTabela = PrefixoDeTabela("RemessaEExtrato");

        public TodasAsRemessaEExtrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // StatusEnum is ignored, so it is not mapped to a column. Id is the primary key and an
            // identity, so the database assigns it on insert.
            fluentMappingBuilder.Entity<RemessaEExtrato>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.StatusEnum)
                .Property(p => p.Id)
                .IsPrimaryKey(-1)
                .IsIdentity();
        }

        /// <summary>
        /// Lets code outside the class hierarchy apply this same table mapping to its own builder.
        /// </summary>
        public void MapearExtrutura(FluentMappingBuilder fluentMapping)
        {
            DefinirExtrutura(fluentMapping);
        }

        public RemessaEExtrato ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }

        public List<RemessaEExtrato> ObterPor(params IFiltroRemessaEExtrato[] filtros)
        {
            // The filter expression is combined before Executar runs. If no filter gives an
            // expression, including an empty array, it is null and the whole table is returned.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var consulta = ObterTabela<RemessaEExtrato>(db, null).Select(rem => rem);
                return todosOsFiltros != null ? consulta.Where(todosOsFiltros).ToList() : consulta.ToList();
            });
        }

        /// <summary>
        /// Joins each non-null filter expression with AND, in array order, and skips filters that
        /// return null. For example, if the second of three filters gives null, the result is f1
        /// AND f3. If none give an expression, the result is null.
        /// </summary>
        private static Expression<Func<RemessaEExtrato, bool>> ObterExpressaoDeFiltro(params IFiltroRemessaEExtrato[] filtros)
        {
            Expression<Func<RemessaEExtrato, bool>> todosOsFiltros = null;
            foreach (var filtro in filtros)
            {
                var expressao = filtro.ObterExpressaoLambdaParaFiltro();
                if (expressao != null)
                    todosOsFiltros = todosOsFiltros != null
                        ? todosOsFiltros.CombinarComAClausulaAnd(expressao)
                        : expressao;
            }
            return todosOsFiltros;
        }

        public int Incluir(RemessaEExtrato remessa)
        {
            var id = IncluirComIdentity(_empresaLogada.CompanyDb, remessa);
            // The generated identity is narrowed with Convert.ToInt32, which throws
            // OverflowException if the value does not fit in an int.
            return Convert.ToInt32(id);
        }

        public void Atualizar(RemessaEExtrato remessa)
        {
            Atualizar(_empresaLogada.CompanyDb, remessa);
        }

        public void Remover(int id)
        {
            ExecutarComBancoETabela<RemessaEExtrato>(_empresaLogada.CompanyDb, (db, table) =>
            {
                // Deletes by id. When no row matches, nothing is deleted. The null return only
                // satisfies the helper's result-returning delegate.
                table.Where(x => x.Id == id).Delete();
                return null;
            });
        }

        public string GerarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo)
        {
            // The file is written first and then read back from the same path, so the stored
            // content is exactly what went to disk.
            CriarGeradorEGerarArquivo(caminhoDoArquivo, remessa);

            var nomeDoArquivo = Path.GetFileName(caminhoDoArquivo);
            var extensaoDoArquivo = Path.GetExtension(caminhoDoArquivo);

            var fileBytes = File.ReadAllBytes(caminhoDoArquivo);
            // Path.GetExtension keeps the leading dot, so Tipo holds a value such as ".csv". It is
            // empty when the path has no extension.
            var arquivoCobranca = new ArquivoCobranca
            {
                Data = DateTime.Now,
                Nome = nomeDoArquivo,
                Conteudo = fileBytes,
                Tipo = extensaoDoArquivo
            };
            var idArquivo = _todosOsDeArquivosCobranca.Incluir(arquivoCobranca);

            // These changes are made only to the in-memory object. Persisting the file id, status
            // and name needs a later Atualizar.
            remessa.ArquivoId = idArquivo;
            remessa.StatusEnum = RemessaVendaCartaoStatusEnum.Gerado;
            remessa.NomeDoArquivo = nomeDoArquivo;
            return caminhoDoArquivo; 
        }

        private void CriarGeradorEGerarArquivo(string caminhoArquivo, RemessaEExtrato remessa)
        {
            // The engine gets both layout types so it can write a list that mixes header and data
            // records, encoded as UTF-8.
            var engine = new MultiRecordEngine(typeof(EExtratoCabecalhoLay), typeof(EExtratoDadosLay)) { Encoding = Encoding.UTF8 };
            var listaDeRegistros = ObterListaDeRegistroParaOArquivo(remessa);
            engine.WriteFile(caminhoArquivo, listaDeRegistros);
        }

        private List<object> ObterListaDeRegistroParaOArquivo(RemessaEExtrato remessa)
        {
            var registros =new List<object>();
            
            // The header uses the header layout filled with literal column titles, so the file's
            // first line names each column.
            var cabecalho = new EExtratoCabecalhoLay
            {
                Data = "Data",
                Nsu = "Nsu",
                Autorizacao = "Autorizacao",
                NsuTef = "NSU_TEF",
                Tid = "TID",
                Valor = "Valor",
                Plano = "Plano",
                Parcela = "parcela",
                Rede = "Rede",
                Bandeira = "Bandeira",
                Loja = "Loja",
                Estabelacimento = "Estabelacimento",
                Cliente = "Cliente",
                Caixa = "Caixa",
                Produto = "Produto"
            };
            registros.Add(cabecalho);

            // Lines are merged by this key. A null Autorizacao becomes "" so null and empty fall
            // in the same group. Leading zeros are stripped from Bandeira, so "05" and "5" share a
            // group.
            var linhasDaRemessaAgrupadas = remessa.Linhas.GroupBy(x => new
            {
                x.Nsu,
                x.NsuTef,
                Autorizacao = x.Autorizacao ?? "",
                
                x.Estabelecimento,
                Bandeira = x.Bandeira?.TrimStart('0') ?? "",
                x.Plano,
                x.Rede
            });

            foreach (var grupo in linhasDaRemessaAgrupadas)
            {
                // A group counts as not authorized when its greatest Produto is "D". In that case
                // Autorizacao is blanked and Plano is forced to "1".
                var dataNaoAutorizado = grupo.Max(x => x.Produto) == "D";
                var dadosTitulo = new EExtratoDadosLay
                {
                    Data = grupo.Max(g => g.Data),
                    Nsu = grupo.Key.Nsu,
                    Autorizacao = !dataNaoAutorizado ? grupo.Key.Autorizacao ?? "" : "",
                    NsuTef = grupo.Key.NsuTef,
                    Tid = grupo.Max(g => g.Tid),
                    Valor = grupo.Sum(g => g.Valor).ToString("N2"),
                    Plano = dataNaoAutorizado ? "1" : grupo.Key.Plano.ToString(),
                    Parcela = grupo.Max(g => g.Parcela),
                    Rede = grupo.Key.Rede,
                    Bandeira = grupo.Key.Bandeira?.TrimStart('0'),
                    Loja = grupo.Max(g => g.Loja),
                    Estabelacimento = grupo.Key.Estabelecimento,
                    Cliente = grupo.Max(g => g.Cliente),
                    Caixa = grupo.Max(g => g.Caixa),
                    Produto = grupo.Max(g => g.Produto)
                };
                registros.Add(dadosTitulo);
            }
            
            
            return registros;
        }

        public string SalvarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo)
        {
            var arquivo = _todosOsDeArquivosCobranca.ObterPor(remessa.ArquivoId);
            // Bytes are written only when the stored content is non-empty. The path is returned
            // either way, so an empty file leaves disk untouched.
            if(arquivo.Conteudo.Length > 0 )
                File.WriteAllBytes(caminhoDoArquivo, arquivo.Conteudo);

            return caminhoDoArquivo;
        }
    }
}
