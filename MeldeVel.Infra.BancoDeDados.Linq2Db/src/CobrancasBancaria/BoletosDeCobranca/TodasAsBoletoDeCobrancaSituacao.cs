/*
 * Keeps the billing-slip situation table, adding two fixed pseudo-situations in front of whatever
 * the table holds. ObterTodos reads every row; if the table is empty it first seeds seven default
 * situations through Incluir and reads again, so the first read also fills the table. Incluir and
 * Atualizar validate the list before writing; Remover writes without validating. All access goes
 * through the database held by the injected addon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public class TodasAsBoletoDeCobrancaSituacao : Repositorio<BoletoDeCobrancaSituacao>, ITodasAsBoletoDeCobrancaSituacao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly IValidator<BoletoDeCobrancaSituacao> _validatorBoletoDeCobrancaSituacao;

        /// <summary>
        /// Built anew on every get and never stored; its negative Id keeps it apart from the
        /// positive Ids of the stored rows.
        /// </summary>
        public BoletoDeCobrancaSituacao SituacaoPadraoNaoAlterar
        {
            get { return new BoletoDeCobrancaSituacao(){Id = -1,Descricao = "Não Alterar"}; }
        }

        public BoletoDeCobrancaSituacao SituacaoPadraoImportacaoB1Bank
        {
            get { return new BoletoDeCobrancaSituacao(){Id = -2,Descricao = "Importação B1Bank"}; }
        }

        private readonly string _nomeDaTabela = "BillOfExchangeSituation";

        public TodasAsBoletoDeCobrancaSituacao(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente, IValidator<BoletoDeCobrancaSituacao> validatorBoletoDeCobrancaSituacao) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // The bare table name is replaced by the environment's prefixed version, so the
            // mapping below uses the prefixed name.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
            _validatorBoletoDeCobrancaSituacao = validatorBoletoDeCobrancaSituacao;
        }

        /// <summary>
        /// Maps the entity to the prefixed table, with ID as the identity primary key and
        /// Description as the text column.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<BoletoDeCobrancaSituacao>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Id).HasColumnName("ID")
                .IsPrimaryKey(-1)
                .IsIdentity()
                .Property(p => p.Descricao).HasColumnName("Description")
                ;
        }

        /// <summary>
        /// When rows exist, each insert goes to index 0, so the result starts with Id -2, then Id
        /// -1, then the stored rows. Entries with a null or empty Descricao are then dropped, and
        /// that filter runs only on this path.
        /// </summary>
        public List<BoletoDeCobrancaSituacao> ObterTodos()
        {
            var situacoes = ObterTodos(_bancoDeDadosAddon.BancoDeDados);
            if (situacoes.Any())
            {
                situacoes.Insert(0,SituacaoPadraoNaoAlterar);
                situacoes.Insert(0,SituacaoPadraoImportacaoB1Bank);
                return situacoes.Where(c => !String.IsNullOrEmpty(c.Descricao)).ToList();
            }
            
            // An empty table means nothing has been seeded yet, so the defaults are written and
            // read back.
            situacoes = ObterSituacoesPadrao();
            
            return situacoes;
        }

        private List<BoletoDeCobrancaSituacao> ObterSituacoesPadrao()
        {
            var situacoesPadraoParaIncluir = new List<BoletoDeCobrancaSituacao>()
            {
                new BoletoDeCobrancaSituacao(){Id = 1,Descricao = "Baixado"},
                new BoletoDeCobrancaSituacao(){Id = 2,Descricao = "Cartório"},
                new BoletoDeCobrancaSituacao(){Id = 3,Descricao = "Normal"},
                new BoletoDeCobrancaSituacao(){Id = 4,Descricao = "Carteira"},
                new BoletoDeCobrancaSituacao(){Id = 5,Descricao = "Protesto"},
                new BoletoDeCobrancaSituacao(){Id = 6,Descricao = "Prejuízo"},
                new BoletoDeCobrancaSituacao(){Id = 7,Descricao = "Contencioso"},
            };
            
            // Writes the seven defaults; the read that follows returns them as stored, and the two
            // synthetic entries go in front with Id -1 first.
            Incluir(situacoesPadraoParaIncluir);

            var situacoes = ObterTodos(_bancoDeDadosAddon.BancoDeDados);
            situacoes.Insert(0,SituacaoPadraoImportacaoB1Bank);
            situacoes.Insert(0,SituacaoPadraoNaoAlterar);
            return situacoes;
        }

        public void Incluir(List<BoletoDeCobrancaSituacao> situacoes)
        {
            _validatorBoletoDeCobrancaSituacao.ValideParaAtualizar(situacoes);
            IncluirBook(_bancoDeDadosAddon.BancoDeDados,situacoes.ToArray());
        }

        public void Atualizar(List<BoletoDeCobrancaSituacao> situacoes)
        {
            _validatorBoletoDeCobrancaSituacao.ValideParaAtualizar(situacoes);
            Atualizar(_bancoDeDadosAddon.BancoDeDados,situacoes.ToArray());
        }

        public void Remover(List<BoletoDeCobrancaSituacao> situacoes)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados,situacoes.ToArray());
        }
    }
}
