/*
 * Stores and queries approval signatures for billing documents in the add-on database named by
 * IBancoDeDadosAddon. The table name is worked out from the environment type when the repository
 * is built, and DefinirExtrutura maps the entity to that name with Codigo as the identity key.
 * Each operation passes _bancoDeDadosAddon.BancoDeDados to a base helper.
 */
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.AdministracoesAprovacaoCobranca
{
    public class TodasAsAssinaturasAprovacaoCobranca : Repositorio<AssinaturasAprovacaoCobranca>,
        ITodasAsAssinaturasAprovacaoCobranca
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// The initializer runs before the base constructor, and the prefixed name is assigned only
        /// after that constructor returns; DefinirExtrutura maps whichever value the field holds
        /// when it runs.
        /// </summary>
        private string _nomeDaTabela = "AssinaturasAprovacaoCobranca";

        public TodasAsAssinaturasAprovacaoCobranca(IControleDeTransacao controleDeTransacao, ITipoDeAmbiente tipoDeAmbiente, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<AssinaturasAprovacaoCobranca>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public void Adicionar(AssinaturasAprovacaoCobranca assinaturaAprovacaoCobranca)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, assinaturaAprovacaoCobranca);
        }

        public void Adicionar(List<AssinaturasAprovacaoCobranca> assinaturasAprovacaoCobranca)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, assinaturasAprovacaoCobranca.ToArray());
        }

        public void Atualizar(AssinaturasAprovacaoCobranca assinaturasAprovacaoCobranca)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, assinaturasAprovacaoCobranca);
        }

        public void RemoverPor(AssinaturasAprovacaoCobranca assinaturasAprovacaoCobranca)
        {
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {

                // Delete issues one DELETE for the matching Codigo without loading any rows, and a
                // code with no row deletes nothing; the lambda returns null because the deletion
                // has no result to hand back.
                ObterTabela(db).Where(c=>c.Codigo == assinaturasAprovacaoCobranca.Codigo).Delete();
                
                return null;
            });
        }

        public void RemoverPor(int assinaturaId)
        {
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {

                ObterTabela(db).Where(c => c.Codigo == assinaturaId).Delete();

                return null;
            });
        }

        public List<AssinaturasAprovacaoCobranca> ObterPor(List<string> documentoIds,
            string usuario)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // Matches rows whose DocumentoId is in the list and whose Usuario equals usuario;
                // ToList runs the query inside the Executar callback, before that callback
                // returns.
                var tabela = ObterTabela(db).Where(c=>
                    documentoIds.Contains(c.DocumentoId) && c.Usuario == usuario);

                return tabela.ToList();
            });
        }
    }
}
