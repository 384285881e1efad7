/*
 * Repository that reads CarteiraLayoutLinhaB1Bank rows, each carrying Campo, PosicaoIni, Tamanho,
 * Sessao and Ativo, from the @ASPBZ_CNAB_LAYOUT1 table of the logged company's database.
 * DefinirExtrutura maps them, and ObterPor fetches them by a list of layout codes.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank
{
    public class TodosOsCarteiraLayoutLinhaB1Bank : Repositorio<CarteiraLayoutLinhaB1Bank>, ITodosOsCarteiraLayoutLinhaB1Bank
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "@ASPBZ_CNAB_LAYOUT1";

        public TodosOsCarteiraLayoutLinhaB1Bank(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // Only LayoutCodigo, on column Code, is declared as the primary key. LineId goes to
            // Linha as an ordinary column, so this mapping does not treat Code together with
            // LineId as a composite key.
            fluentMappingBuilder
                .Entity<CarteiraLayoutLinhaB1Bank>()
                    .HasTableName(_nomeDaTabela)
                    .Property(p => p.LayoutCodigo)
                        .HasColumnName("Code")
                        .IsPrimaryKey()
                    .Property(p => p.Linha)
                        .HasColumnName("LineId")
                    .Property(p => p.Ativo)
                        .HasColumnName("U_Ativo")
                    .Property(p => p.Campo)
                        .HasColumnName("U_nmCampo")
                    .Property(p => p.PosicaoIni)
                        .HasColumnName("U_psIni")
                    .Property(p => p.Tamanho)
                        .HasColumnName("U_Tamanho")
                    .Property(p => p.Sessao)
                        .HasColumnName("U_Sessao");
        }
        
        /// <summary>
        /// Fetches all rows whose Code is in layoutsCodigos in a single query, so any rows that
        /// share a code all come back together. Without an OrderBy, their order, including by
        /// Linha, is whatever the database returns. An empty list returns nothing.
        /// </summary>
        public List<CarteiraLayoutLinhaB1Bank> ObterPor(List<string> layoutsCodigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var table = ObterTabela<CarteiraLayoutLinhaB1Bank>(db);
                return table.Where(x => layoutsCodigos.Contains(x.LayoutCodigo)).ToList();
            });
        }
    }   
}
