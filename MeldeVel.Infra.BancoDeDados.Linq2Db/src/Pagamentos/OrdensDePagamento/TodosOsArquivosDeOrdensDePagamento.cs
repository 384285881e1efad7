/*
 * Stores and reads payment-order file records, including their binary content, through the
 * inherited repository helpers, aiming every query, insert and removal at the logged-in company's
 * database. DefinirExtrutura maps the entity to a prefixed table, and the public methods turn
 * codes into predicates on that mapping.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento
{
    public class TodosOsArquivosDeOrdensDePagamento : Repositorio<ArquivoDaOrdemDePagamento>
                                                    , ITodosOsArquivosDeOrdensDePagamento
    {
        /// <summary>
        /// Supplies CompanyDb on each call, so the target database follows the current company
        /// rather than being fixed at construction.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance with the shared table prefix applied; the mapping below uses
        /// it.
        /// </summary>
        private readonly string         _nomeDaTabelaDeArquivosDaOrdemDePagamento = "ArquivosDaOrdemDePagamento".PrefixoDeTabela();
        
        
        public TodosOsArquivosDeOrdensDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) 
            : base(controleDeTransacao) 
            => _empresaLogada = empresaLogada;


        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ArquivoDaOrdemDePagamento>()
                                .HasTableName(_nomeDaTabelaDeArquivosDaOrdemDePagamento)
                                .Property(a => a.Codigo                   ).HasColumnName(nameof(ArquivoDaOrdemDePagamento.Codigo)                   ).IsPrimaryKey().IsIdentity()
                                .Property(a => a.CodigoDaOrdemDePagamento ).HasColumnName(nameof(ArquivoDaOrdemDePagamento.CodigoDaOrdemDePagamento) )
                                .Property(a => a.DataDeCriacao            ).HasColumnName(nameof(ArquivoDaOrdemDePagamento.DataDeCriacao)            )
                                .Property(a => a.NomeDoArquivo            ).HasColumnName(nameof(ArquivoDaOrdemDePagamento.NomeDoArquivo)            )
                                .Property(a => a.BinarioDoArquivo         ).HasColumnName(nameof(ArquivoDaOrdemDePagamento.BinarioDoArquivo)         );
        }

        
        public List<ArquivoDaOrdemDePagamento> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);
        
        /// <summary>
        /// Filters by owning order, so one order can yield zero or many files.
        /// </summary>
        public List<ArquivoDaOrdemDePagamento> ObterPor(int codigoDaOrdem)
            => ObterPor(_empresaLogada.CompanyDb, a => a.CodigoDaOrdemDePagamento == codigoDaOrdem);
            
        public ArquivoDaOrdemDePagamento ObterPorCodigo(int codigoDoArquivo)
            => ObterSimplesPor(_empresaLogada.CompanyDb, a => a.Codigo == codigoDoArquivo);
    
        public byte[] ObterDadosBinarios(int codigoDoArquivo)
        {
            var arquivoDaOrdemDePagamento = ObterSimplesPor(_empresaLogada.CompanyDb, a => a.Codigo == codigoDoArquivo);
            // A stored null binary comes back as an empty array, so a found record never yields a
            // null byte array.
            var retorno                   = arquivoDaOrdemDePagamento.BinarioDoArquivo ?? new byte[0];
            return retorno;
        }


        public int Incluir(ArquivoDaOrdemDePagamento arquivoDaOrdemDePagamento, byte[] dadosBinarios)
        {
            // Overwrites the caller's entity field; null input is stored as an empty array,
            // matching the read side.
            arquivoDaOrdemDePagamento.BinarioDoArquivo = dadosBinarios ?? new byte[0];
            // Convert.ToInt32 throws OverflowException if the generated identity exceeds the int
            // range.
            return System.Convert.ToInt32(IncluirComIdentity(_empresaLogada.CompanyDb, arquivoDaOrdemDePagamento));
        }
        
        
        public void Remover(int codigoDoArquivo) => Remover(_empresaLogada.CompanyDb, a => a.Codigo == codigoDoArquivo);
    }
}
