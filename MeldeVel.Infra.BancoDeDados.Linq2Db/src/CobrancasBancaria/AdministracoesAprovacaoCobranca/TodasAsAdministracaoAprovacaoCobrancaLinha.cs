/*
 * Linq2Db repository for approval-administration charge lines, mapped to a table whose name comes
 * from the environment through ITipoDeAmbiente. Every operation works on the addon database held
 * by _bancoDeDadosAddon and goes through the base Repositorio helpers: bulk insert, bulk update,
 * deletes either by parent id or by line codes, and a query by parent id.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.AdministracoesAprovacaoCobranca
{
    public class TodasAsAdministracaoAprovacaoCobrancaLinha : Repositorio<AdministracaoAprovacaoCobrancaLinha>,
         ITodasAsAdministracaoAprovacaoCobrancaLinha
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// This unadjusted name is overwritten in the constructor with the result of
        /// ObterPrefixoDeTabelaCobranca, and DefinirExtrutura maps the entity to whatever value the
        /// field holds.
        /// </summary>
        private readonly string _nomeDaTabela = "AdministracaoAprovacaoCobrancaLinha";

        public TodasAsAdministracaoAprovacaoCobrancaLinha(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao) 
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<AdministracaoAprovacaoCobrancaLinha>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }
        
        public void Adicionar(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, administracaoAprovacaoCobrancaLinhas.ToArray());
        }

        public void Atualizar(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, administracaoAprovacaoCobrancaLinhas.ToArray());
        }

        public void RemoverPor(int administracaoAprovacaoCobrancaId)
        {
            Executar<AdministracaoAprovacaoCobrancaLinha>(_bancoDeDadosAddon.BancoDeDados, db => {
                // Deletes every line of the given parent in a single statement. Returning default
                // only satisfies Executar's function signature.
                ObterTabela(db).Where(c => c.AdmAprovacaoCobrancaId == administracaoAprovacaoCobrancaId).Delete();
                return default;
            });
        }

        public void RemoverPor(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas)
        {
            // Only Codigo is read, so the other fields of the passed lines have no effect on which
            // rows are deleted.
            var admLinhasRemoveIds = administracaoAprovacaoCobrancaLinhas.Select(c => c.Codigo);
            Executar<AdministracaoAprovacaoCobrancaLinha>(_bancoDeDadosAddon.BancoDeDados, db => {
                ObterTabela(db).Where(c => admLinhasRemoveIds.Contains(c.Codigo)).Delete();
                return default;
            });
        }

        public List<AdministracaoAprovacaoCobrancaLinha> ObterPor(int administracaoAprovacaoCobrancaId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db => {
                var query = ObterTabela(db).Where(c => c.AdmAprovacaoCobrancaId == administracaoAprovacaoCobrancaId);
                // ToList runs the query inside Executar, while db is still in use.
                return query.ToList();
            });
        }
    }
}
