/*
 * Repository for the bank's return occurrences, mapped with the linq2db fluent builder onto a
 * prefixed table. Each public method forwards to the inherited Repositorio methods with the logged
 * company's database. Rows are keyed by the pair Codigo and CodigoDoBanco, so one occurrence code
 * can appear for several banks. Reads and the bulk removal filter by bank, and single-row access
 * needs both key parts. Unlike the purpose repository, this one also offers Atualizar.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos
{
    public class TodasAsOcorrenciasDeRetorno : Repositorio<OcorrenciaDeRetorno>, ITodasAsOcorrenciasDeRetorno
    {
        private readonly IEmpresaLogada _empresaLogada;
       

        /// <summary>
        /// The name is computed once per instance and used by the mapping below.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDeRetorno");

        public TodasAsOcorrenciasDeRetorno(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Situacao and Status are ignored, so only CodigoDoStatus and SituacaoDoBoleto are
            // stored. Any value held in the ignored properties is lost on write and left unset on
            // read. The key order is Codigo first, then CodigoDoBanco.
            fluentMappingBuilder.Entity<OcorrenciaDeRetorno>()
             .HasTableName(_nomeDaTabela)
             .Ignore(c => c.Situacao)
             .Ignore(c => c.Status)
             .Property(c => c.Codigo).HasColumnName(nameof(OcorrenciaDeRetorno.Codigo)).IsPrimaryKey(0)
             .Property(c => c.CodigoDoBanco).HasColumnName(nameof(OcorrenciaDeRetorno.CodigoDoBanco)).IsPrimaryKey(1)
             .Property(c => c.CodigoDoStatus).HasColumnName(nameof(OcorrenciaDeRetorno.CodigoDoStatus))
             .Property(c => c.Descricao).HasColumnName(nameof(OcorrenciaDeRetorno.Descricao))
             .Property(c => c.SituacaoDoBoleto).HasColumnName(nameof(OcorrenciaDeRetorno.SituacaoDoBoleto))
             .Property(c => c.Layout).HasColumnName(nameof(OcorrenciaDeRetorno.Layout));
        }

        public List<OcorrenciaDeRetorno> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Returns every occurrence registered for the given bank code.
        /// </summary>
        public List<OcorrenciaDeRetorno> ObterPor(string codigoDoBanco)
        {
            return ObterPor(_empresaLogada.CompanyDb, c => c.CodigoDoBanco == codigoDoBanco);

        }

        /// <summary>
        /// The predicate matches both key columns, so at most one row qualifies.
        /// </summary>
        public OcorrenciaDeRetorno ObterPor(string codigoDoBanco, string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.CodigoDoBanco == codigoDoBanco && c.Codigo == codigo);
        }

        public void Remover(OcorrenciaDeRetorno ocorrencia)
        {
            Remover(_empresaLogada.CompanyDb, ocorrencia);
        }

        /// <summary>
        /// The list becomes an array for the inherited multi-row removal.
        /// </summary>
        public void Remover(List<OcorrenciaDeRetorno> ocorrencias)
        {
            Remover(_empresaLogada.CompanyDb, ocorrencias.ToArray());
        }
        /// <summary>
        /// Predicate deletion removes all of a bank's occurrences in one call, without loading
        /// them.
        /// </summary>
        public void RemoverPor(string codigoDoBanco)
        {
            Remover(_empresaLogada.CompanyDb, c => c.CodigoDoBanco == codigoDoBanco);
        }
        public void Incluir(OcorrenciaDeRetorno ocorrencia)
        {
            Incluir(_empresaLogada.CompanyDb, ocorrencia);
        }

        /// <summary>
        /// The list becomes an array for the inherited multi-row insert.
        /// </summary>
        public void Incluir(List<OcorrenciaDeRetorno> ocorrencias)
        {
            Incluir(_empresaLogada.CompanyDb, ocorrencias.ToArray());
        }

        /// <summary>
        /// The row to update is identified by its composite key, so Codigo and CodigoDoBanco of the
        /// argument must match an existing row.
        /// </summary>
        public void Atualizar(OcorrenciaDeRetorno ocorrencia)
        {
            Atualizar(_empresaLogada.CompanyDb, ocorrencia);
        }
    }
}
