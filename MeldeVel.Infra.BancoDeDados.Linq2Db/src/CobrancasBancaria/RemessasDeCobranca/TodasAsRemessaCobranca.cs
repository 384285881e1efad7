/*
 * Stores and queries bank collection remittances (RemessaCobranca) through linq2db, on top of the
 * shared Repositorio base. The constructor sets the table name once, from "Remittance" plus the
 * environment prefix from ITipoDeAmbiente. DefinirExtrutura maps the entity to that table, and
 * MapearEstrutura lets outside code run the same mapping. Each query and write hands the
 * connection held by IBancoDeDadosAddon to a base-class helper, so the lookups by id, by contract
 * and status, by day or by filter objects differ only in the predicate they build.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca
{
    using BancoDeDados;
    using Dominio.CobrancaBancaria.Empresa;
    using Dominio.CobrancaBancaria.RemessasDeCobranca;
    using Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
    using Dominio.CobrancaBancaria.TipoDeAmbiente;
    using Dominio.Integridade;
    using Infra.Tipos.Extensoes;
    using LinqToDB;
    using LinqToDB.Mapping;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class TodasAsRemessaCobranca : Repositorio<RemessaCobranca>, ITodasAsRemessaCobranca
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Base name only: the field initializer runs before the constructor body, which replaces
        /// it with the prefixed name before any mapping uses it.
        /// </summary>
        private readonly string _nomeDaTabela = "Remittance";

        public TodasAsRemessaCobranca(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Ignored properties get no column. Codigo is the identity key the database generates,
            // so it need not be set before insert.
            fluentMappingBuilder.Entity<RemessaCobranca>()
                .HasTableName(_nomeDaTabela)
                    .Ignore(p => p.StatusEnum)
                    .Ignore(p => p.StatusDescricao)
                    .Ignore(p => p.ContratoDescricao)
                    .Ignore(p => p.TipoProtestoNegativacaoEnum)
                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.Descricao).HasColumnName("Description")
                .Property(p => p.Data).HasColumnName("Date")
                .Property(p => p.ContratoId).HasColumnName("ContractBank")
                .Property(p => p.Status).HasColumnName("Status")
                .Property(p => p.Usuario).HasColumnName("UserName")
                .Property(p => p.Ocorrencia).HasColumnName("Action")
                .Property(p => p.Vencimento).HasColumnName("DueDate")
                .Property(p => p.SequenciaRemessa).HasColumnName("SequenceRemittance")
                .Property(p => p.DescontoComissionado).HasColumnName("DiscountComission")
                .Property(p => p.TipoProtestoNegativacao).HasColumnName("TipoProtestoNegativacao")
                .Property(p => p.DiasProtestoNegativacao).HasColumnName("DiasProtestoNegativacao");
        }

        /// <summary>
        /// Public entry to the protected mapping, so the same table layout can be registered on a
        /// builder from outside the class.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public RemessaCobranca? ObterPor(int remessaId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, r => r.Codigo == remessaId);
        }

        /// <summary>
        /// A statusId of 0 turns off the status test. With contratoId 5 and status 0, every
        /// remittance of contract 5 is returned; otherwise only rows whose Status equals the enum's
        /// int value match.
        /// </summary>
        public List<RemessaCobranca>? ObterPor(int contratoId, RemessaCobrancaStatusEnum statusId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId && (s.Status == (int)statusId || (int)statusId == 0));
        }

        /// <summary>
        /// Unlike the overload above, status 0 here matches only rows stored with Status 0. Data
        /// must lie between the FirstHour and LastHour bounds of the given date, inclusive.
        /// </summary>
        public List<RemessaCobranca>? ObterPor(int contratoId, RemessaCobrancaStatusEnum statusId, DateTime data)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId && s.Status == (int)statusId && s.Data >= data.FirstHour() && s.Data <= data.LastHour());
        }

        public List<RemessaCobranca>? ObterPor(IFiltraRemessaCobranca[] filtros)
        {
            var filtro = MontaExpressaoDeFiltro(filtros);
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, filtro);
        }

        /// <summary>
        /// ANDs together the expressions the filters give and skips any that yield null. For
        /// filters A, one returning null, and B, the result is A AND B. An empty array, or one
        /// where every filter yields null, gives null.
        /// </summary>
        private Expression<Func<RemessaCobranca, bool>>? MontaExpressaoDeFiltro(IFiltraRemessaCobranca[] filtros)
        {
            Expression<Func<RemessaCobranca, bool>>? filtro = null;
            foreach (var filtroDesconhecido in filtros)
            {
                var filtroConhecido = filtroDesconhecido.ObterExpressaoParaFiltro();
                if (filtroConhecido != null)
                {
                    filtro = filtro != null ? filtro.CombinarComAClausulaAnd(filtroConhecido) : filtroConhecido;
                }
            }

            return filtro;
        }

        /// <summary>
        /// Compares the matching row count with zero, so it is true when the contract has at least
        /// one remittance.
        /// </summary>
        public bool ExisteRemessaComContrato(int contratoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db => ObterTabela<RemessaCobranca>(db)
                .Count(x => x.ContratoId == contratoId) > decimal.Zero);
        }

        /// <summary>
        /// Convert.ToInt32 turns the generated key into an int and throws OverflowException if it
        /// lies outside the int range.
        /// </summary>
        public int Incluir(RemessaCobranca remessa)
        {
            var id = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, remessa);
            return Convert.ToInt32(id);
        }

        public void Atualizar(RemessaCobranca remessa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, remessa);
        }

        public void Remover(RemessaCobranca remessa)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, remessa);
        }

        /// <summary>
        /// True when a remittance of this contract has this exact file name as Descricao, Status 2
        /// and a Data in the given year.
        /// </summary>
        public bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId, int anoRemessa)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db => ObterTabela<RemessaCobranca>(db)
                   .Count(r => r.ContratoId == contratoId && r.Descricao == nomeDoArquivo && r.Status == 2 && r.Data.Year == anoRemessa) > decimal.Zero);
        }
    }
}
