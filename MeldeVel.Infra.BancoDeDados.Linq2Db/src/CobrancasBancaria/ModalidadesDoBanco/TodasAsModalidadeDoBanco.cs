/*
 * Reads bank billing modalities from a table with an environment prefix, keyed by bank code, and
 * keeps a built-in default list for when a bank has no rows. ObterTodasPor returns rows as stored,
 * while ObterAgrupadoPor collapses rows that differ only by Id. Both fall back to
 * ObterModalidadesPadrao when the result is empty. The mapping leaves ModalidadeEnum out, so
 * entities read from the table keep its default value, and only the fallback entries set it.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ModalidadesDoBanco
{
    public class TodasAsModalidadeDoBanco : Repositorio<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco>, ITodasAsModalidadeDoBanco
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Replaced in the constructor by the name with the environment prefix.
        /// </summary>
        private readonly string _nomeDaTabela = "BankMode";

        public TodasAsModalidadeDoBanco(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.ModalidadeEnum)
                .Property(p => p.Id).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.BancoCodigo).HasColumnName("BankCode")
                .Property(p => p.TipoDeCobranca).HasColumnName("TypeCollect")
                .Property(p => p.Descricao).HasColumnName("TypeCollectDesc")
                .Property(p => p.ModalidadeId).HasColumnName("ModeId");
        }

        public List<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco> ObterTodasPor(string bancoCodigo)
        {
            // Filters by exact bank code. For example, "001" matches only rows whose BankCode is
            // "001".
            var mods = ObterPor(_bancoDeDadosAddon.BancoDeDados, p => p.BancoCodigo == bancoCodigo);
            // Any non-empty result is returned unchanged, even a single row.
            if (mods.Any()) return mods;
            else
            {
                // The fallback ignores the requested code. Asking for "237" when it has no rows
                // returns the six defaults: five for "001" and one for "341".
                mods = ObterModalidadesPadrao();
                return mods;
            }
        }

        /// <summary>
        /// Groups the rows of the given bancoCodigo to collapse duplicate rows. Id
        /// is left out of the key, so returned items carry no Id.
        /// </summary>
        public List<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco> ObterAgrupadoPor(string bancoCodigo)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, ctt =>
            {
                // Grouping on all four columns makes two rows with the same code, type, modality
                // id and description but different Id come back as one item. ModalidadeEnum stays
                // unset because the mapping ignores it.
                var lista = ctt.GetTable<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco>()
                    .Where(x => x.BancoCodigo == bancoCodigo)
                    .GroupBy(x => new
                    {
                        x.BancoCodigo,
                        x.TipoDeCobranca,
                        x.ModalidadeId,
                        x.Descricao
                    }).Select(g => new Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco()
                    {
                        BancoCodigo = g.Key.BancoCodigo,
                        TipoDeCobranca = g.Key.TipoDeCobranca,
                        ModalidadeId = g.Key.ModalidadeId,
                        Descricao = g.Key.Descricao
                    }).ToList();

                // The fallback applies when the given bank has no rows.
                if (!lista.Any())
                {
                    // The defaults are built in memory, so this branch reads nothing more from the
                    // database even though it runs inside the delegate.
                    lista = ObterModalidadesPadrao();
                }

                return lista;
            });
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned list does not
        /// affect later fallbacks.
        /// </summary>
        private List<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco> ObterModalidadesPadrao()
        {
            // Id and ModalidadeId stay at their defaults in every entry. TipoDeCobranca 7 and 8
            // share the CobrancaSimples enum value with type 1.
            var mods = new List<Dominio.CobrancaBancaria.ModalidadesDoBanco.ModalidadeDoBanco>
            {
                new()
                {
                    BancoCodigo = "001", TipoDeCobranca = 1, Descricao = "Simples",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.CobrancaSimples
                },
                new()
                {
                    BancoCodigo = "001", TipoDeCobranca = 2, Descricao = "Vinculada",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.Vinculada
                },
                new()
                {
                    BancoCodigo = "001", TipoDeCobranca = 4, Descricao = "Descontada",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.Descontada
                },
                new()
                {
                    BancoCodigo = "001", TipoDeCobranca = 7, Descricao = "Simples Cart. 17",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.CobrancaSimples
                },
                new()
                {
                    BancoCodigo = "001", TipoDeCobranca = 8, Descricao = "Vendor",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.CobrancaSimples
                },
                new()
                {
                    BancoCodigo = "341", TipoDeCobranca = 4, Descricao = "Descontada",
                    ModalidadeEnum = ModalidadeDeBoletoEnum.Descontada
                }
            };
            return mods;
        }
    }
}
