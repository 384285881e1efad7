/*
 * Reads and writes partner protest instructions through the base Repositorio helpers. Each row
 * links a contract, a company, a partner code and name, and a protest instruction id. The
 * constructor applies the environment prefix to the table name. DefinirExtrutura maps each
 * property to an English-named column and quotes the Id column only on HANA connections. The
 * queries always filter by contract and may also filter by instruction id or partner code. Insert,
 * update and remove take lists and pass them to the base helpers as arrays.
 */
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.InstrucoesDeProtesto
{
    public class TodasAsInstrucaoDeProtestoDoParceiro : Repositorio<InstrucaoDeProtestoDoParceiro>, ITodasAsInstrucaoDeProtestoDoParceiro
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly string _nomeDaTabela = "InstructionProtestPartner";

        public TodasAsInstrucaoDeProtestoDoParceiro(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            // The prefixed name replaces the base name before DefinirExtrutura reads it for the
            // mapping.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // On HANA the key column is written as the quoted identifier "Id", so its mixed case
            // is kept instead of being folded to upper case; other connections use plain Id.
            var nomeDaColuna = _tiposDeConexaoComBancoDeDados.IsHana() ? "\"Id\"" : "Id";

            // Codigo is the identity primary key, so new rows get their value from the database.
            // The other properties map to differently named English columns.
            fluentMappingBuilder.Entity<InstrucaoDeProtestoDoParceiro>().
                HasTableName(_nomeDaTabela).
                Property(p => p.Codigo).
                HasColumnName(nomeDaColuna).
                IsPrimaryKey().
                IsIdentity().
                Property(p => p.ContratoId).
                HasColumnName("ContractBankId").
                Property(p => p.EmpresaId).
                HasColumnName("CompanyId").
                Property(p => p.ParceiroCodigo).
                HasColumnName("CardCode").
                Property(p => p.ParceiroNome).
                HasColumnName("CardName").
                Property(p => p.InstrucaoProtestoId).
                HasColumnName("InstructionProtestId");
        }

        /// <summary>
        /// Returns every instruction for the contract, or an empty list when there are none.
        /// </summary>
        public List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var resultado = ObterTabela<InstrucaoDeProtestoDoParceiro>(db).Where(s => s.ContratoId == contratoId);
                    return resultado.ToList();
                });
        }

        /// <summary>
        /// Both the contract and the instruction id must match.
        /// </summary>
        public List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId, int instrucaoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var resultado = ObterTabela<InstrucaoDeProtestoDoParceiro>(db)
                        .Where(p => p.ContratoId == contratoId && p.InstrucaoProtestoId == instrucaoId);
                    return resultado.ToList();
                });
        }

        public void Incluir(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro)
        {
            // The list is converted to an array and written in one call to the base IncluirBook
            // helper.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, instrucoesDoParceiro.ToArray());
        }

        public void Atualizar(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, instrucoesDoParceiro.ToArray());
        }

        public void Remover(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro)
        {
            // The entities themselves are passed to the base helper, so removal is based on what
            // that helper matches for each instance.
            Remover(_bancoDeDadosAddon.BancoDeDados, instrucoesDoParceiro.ToArray());
        }

        public List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId, string parceiroCodigo)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var resultado = ObterTabela<InstrucaoDeProtestoDoParceiro>(db)
                        .Where(s => s.ContratoId == contratoId && s.ParceiroCodigo == parceiroCodigo);
                    return resultado.ToList();
                });
        }
    }
}
