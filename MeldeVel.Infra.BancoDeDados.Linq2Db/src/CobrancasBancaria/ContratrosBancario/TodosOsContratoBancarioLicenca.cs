/*
 * Keeps contract bank licences, each linking a contract to a billing file, mode, branch, bank and
 * wallet, in an environment-prefixed table. A second repository reads billing files by name. With
 * it, one lookup builds an unsaved licence around a file instead of querying the table. Other
 * lookups go by file id or by contract. Inserts, updates and removals work on lists, and a
 * contract id can remove every licence of that contract at once.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioLicenca : Repositorio<ContratoBancarioLicenca>, ITodosOsContratoBancarioLicenca
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Used only by the name-based licence lookup, which reads the file itself rather than a
        /// table row.
        /// </summary>
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly string _nomeDaTabela = "ContractBankLicense";

        public TodosOsContratoBancarioLicenca(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }
				
				/// <summary>
				/// Five properties are ignored because they are derived or carried in memory, such
				/// as the loaded file and its name. Mapped properties without a column name keep
				/// their property name as the column.
				/// </summary>
				protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ContratoBancarioLicenca>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.ModalidadeEnum)
                .Ignore(p => p.ModalidadeDescricao)
                .Ignore(p => p.ArquivoCobranca)
                .Ignore(p => p.PropriedadeDaLicenca)
                .Ignore(p => p.NomeDoArquivo)
                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.ArquivoId).HasColumnName("ArquiveId")
                .Property(p => p.ModalidadeId).HasColumnName("ModeId")
                .Property(p => p.ContratoId).HasColumnName("ContractBankId")
                .Property(p => p.OutrasInformacoes).HasColumnName("OtherInfo1")
                .Property(p => p.Agencia).HasColumnName("Branch")
                .Property(p => p.BancoCodigo).HasColumnName("BankCode")
                .Property(p => p.CarteiraCodigo).HasColumnName("WalletCode")
                .Property(p => p.OrigemBanco).HasColumnName("SourceBank")
                .Property(p => p.LayoutRemessa)
                .Property(p => p.CarteiraNome)
                .Property(p => p.SacadorAvalista)
                .Property(p => p.GerarRegistroNotaFiscalNaRemessa)
                .Property(p => p.CnpjCpfSacador);
        }
        /// <summary>
        /// Touches no licence row. It reads the file by name and returns a new licence holding only
        /// that file and its name, leaving every mapped field at its default.
        /// </summary>
        public ContratoBancarioLicenca ObterLicenca(string arquivoNome)
        {
            ArquivoCobranca arquivo = _todosOsDeArquivosCobranca.LerArquivo(arquivoNome);
            ContratoBancarioLicenca licenca = new ContratoBancarioLicenca
            {
                NomeDoArquivo = arquivo.Nome,
                ArquivoCobranca = arquivo
            };
            return licenca;
        }

        /// <summary>
        /// Matches on the file id, so this returns a stored licence rather than a built one.
        /// </summary>
        public ContratoBancarioLicenca ObterLicenca(int arquivoId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.ArquivoId == arquivoId);
        }

        /// <summary>
        /// The contract code is compared with the ContractBankId column.
        /// </summary>
        public List<ContratoBancarioLicenca> ObterPor(int contratoCodigo)
        {
            return ObterPor( _bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoCodigo);
        }

        public void Incluir(List<ContratoBancarioLicenca> contratoBancarioLicencas)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLicencas.ToArray());
        }

        public void Atualizar(List<ContratoBancarioLicenca> contratoBancarioLicencas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLicencas.ToArray());
        }

        public void Remover(List<ContratoBancarioLicenca> contratoBancarioLicencas)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLicencas.ToArray());
        }

        /// <summary>
        /// Unlike the list overload, this deletes by contract, so every licence of that contract is
        /// removed in one statement.
        /// </summary>
        public void Remover(int contratoId)
        {
            this.ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela.Where(t => t.ContratoId == contratoId)
                    .Delete();
                return null;
            });
        }
    }
}
