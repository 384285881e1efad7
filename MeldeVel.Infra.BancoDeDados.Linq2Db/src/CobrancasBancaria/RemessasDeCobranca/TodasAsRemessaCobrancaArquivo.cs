/*
 * Stores the links between a remittance and its files (RemessaCobrancaArquivo) through the linq2db
 * Repositorio base, in "RemittanceFile" with the environment's table prefix. Its mapping adjusts
 * the Id column name to the connection type. Its methods read, insert and delete links, either by
 * remittance id or by entity.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca
{
    using BancoDeDados;
    using Dominio.CobrancaBancaria.Empresa;
    using Dominio.CobrancaBancaria.RemessasDeCobranca;
    using Dominio.CobrancaBancaria.TipoDeAmbiente;
    using Dominio.ContextoDaAplicacao;
    using Dominio.Integridade;
    using LinqToDB;
    using LinqToDB.Mapping;
    using System.Collections.Generic;
    using System.Linq;

    public class TodasAsRemessaCobrancaArquivo : Repositorio<RemessaCobrancaArquivo>, ITodasAsRemessaCobrancaArquivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly string _nomeDaTabela = "RemittanceFile";

        public TodasAsRemessaCobrancaArquivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : 
            base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // On SAP HANA the name is wrapped in double quotes, so the column is matched as the
            // case-sensitive "Id"; other databases get the plain name.
            var nomeDoCampoDeId = _tiposDeConexaoComBancoDeDados.IsHana() ? $"\"{nameof(RemessaCobrancaArquivo.Id)}\"" : nameof(RemessaCobrancaArquivo.Id);
            fluentMappingBuilder.Entity<RemessaCobrancaArquivo>()
                .HasTableName(_nomeDaTabela)
                    .Ignore(p => p.ModalidadeEnum)
                .Property(p => p.Id).HasColumnName(nomeDoCampoDeId).IsPrimaryKey().IsIdentity()
                .Property(p => p.RemessaId).HasColumnName("RemittanceId")
                .Property(p => p.ArquivoId).HasColumnName("ArchiveId")
                .Property(p => p.ModalidadeId).HasColumnName("ModeId");
        }

        /// <summary>
        /// Returns every file link that belongs to the given remittance.
        /// </summary>
        public List<RemessaCobrancaArquivo>? ObterPor(int remessaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.RemessaId == remessaId);
        }

        public void Incluir(RemessaCobrancaArquivo remessaArquivo)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, remessaArquivo);
        }

        public void Remover(RemessaCobrancaArquivo remessaArquivo)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, remessaArquivo);
        }

        /// <summary>
        /// Deletes all links of the remittance in one statement without loading them first. Unlike
        /// the entity overload, it needs only the id.
        /// </summary>
        public void Remover(int remessaId)
        {
            ExecutarComBancoETabela<RemessaCobrancaArquivo>(_bancoDeDadosAddon.BancoDeDados, (db, table) =>
            {
                table.Where(p => p.RemessaId == remessaId).Delete();
                // The delegate has to return a value and the delete has nothing to pass back, so
                // it returns null.
                return null;
            });
        }
    }
}
