/*
 * Repository for the DOC/TED purposes of each bank, mapped with the linq2db fluent builder. Every
 * read and write goes to the inherited Repositorio methods, using the logged company's database.
 * The key is composite, Codigo then CodigoDoBanco, so the same purpose code can exist once per
 * bank. Reads and the bulk removal filter by bank. The list overloads turn their lists into arrays
 * for the inherited multi-row overloads.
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
    public class TodasAsFinalidadesDeTedOuDoc : Repositorio<FinalidadeDocOuTed>, ITodasAsFinalidadesDeTedOuDoc
    {
        private readonly IEmpresaLogada _empresaLogada;
       

        /// <summary>
        /// The name is computed once per instance and used by the mapping below.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FinalidadeTedOuDoc");

        public TodasAsFinalidadesDeTedOuDoc(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // TipoDePagamentoEnum is excluded from the mapping. The order arguments 0 and 1 fix
            // Codigo as the first key column and CodigoDoBanco as the second.
            fluentMappingBuilder.Entity<FinalidadeDocOuTed>()
             .HasTableName(_nomeDaTabela)
             .Ignore(c => c.TipoDePagamentoEnum)
             .Property(c => c.Codigo).HasColumnName(nameof(FinalidadeDocOuTed.Codigo)).IsPrimaryKey(0)
             .Property(c => c.CodigoDoBanco).HasColumnName(nameof(FinalidadeDocOuTed.CodigoDoBanco)).IsPrimaryKey(1)
             .Property(c => c.Descricao).HasColumnName(nameof(FinalidadeDocOuTed.Descricao));
        }

        public List<FinalidadeDocOuTed> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Returns all purposes of one bank, and an empty list when it has none.
        /// </summary>
        public List<FinalidadeDocOuTed> ObterPor(string codigoDoBanco)
        {
            return ObterPor(_empresaLogada.CompanyDb, c => c.CodigoDoBanco == codigoDoBanco);
        }

        /// <summary>
        /// Both key parts are needed to identify a single purpose, since a code alone can repeat
        /// across banks.
        /// </summary>
        public FinalidadeDocOuTed ObterPor(string codigoDoBanco, string codigoDaFinalidade)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigoDaFinalidade && c.CodigoDoBanco == codigoDoBanco);
        }

        public void Incluir(FinalidadeDocOuTed finalidadeDocOuTed)
        {
            Incluir(_empresaLogada.CompanyDb, finalidadeDocOuTed);
        }

        /// <summary>
        /// The list is copied to an array because the inherited overload takes an array of
        /// entities.
        /// </summary>
        public void Incluir(List<FinalidadeDocOuTed> finalidadesDocOuTed)
        {
            Incluir(_empresaLogada.CompanyDb, finalidadesDocOuTed.ToArray());
        }

        public void Remover(FinalidadeDocOuTed finalidade)
        {
            Remover(_empresaLogada.CompanyDb, finalidade);
        }

        public void Remover(List<FinalidadeDocOuTed> finalidadesDocOuTed)
        {
            Remover(_empresaLogada.CompanyDb, finalidadesDocOuTed.ToArray());
        }
        /// <summary>
        /// Deletes by predicate rather than by entity, so every purpose of the bank is removed
        /// without the caller loading them first.
        /// </summary>
        public void RemoverPor(string codigoDoBanco)
        {
            Remover(_empresaLogada.CompanyDb, b => b.CodigoDoBanco == codigoDoBanco);
        }
    }
}
