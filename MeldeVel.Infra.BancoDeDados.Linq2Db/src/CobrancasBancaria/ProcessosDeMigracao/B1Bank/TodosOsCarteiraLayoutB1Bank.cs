/*
 * Repository that reads CarteiraLayoutB1Bank rows from the @ASPBZ_CNAB_LAYOUT table of the logged
 * company's database. DefinirExtrutura supplies the mapping, and ObterPor fetches rows by a list
 * of carteira codes.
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
    public class TodosOsCarteiraLayoutB1Bank : Repositorio<CarteiraLayoutB1Bank>, ITodosOsCarteiraLayoutB1Bank
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "@ASPBZ_CNAB_LAYOUT";

        public TodosOsCarteiraLayoutB1Bank(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // CarteiraCodigo comes from the Code column. Unlike the other repositories here, this
            // mapping marks no property as the primary key.
            fluentMappingBuilder
                .Entity<CarteiraLayoutB1Bank>()
                    .HasTableName(_nomeDaTabela)
                    .Property(p => p.CarteiraCodigo)
                        .HasColumnName("Code")
                    .Property(p => p.Banco)
                        .HasColumnName("U_cdBanco")
                    .Property(p => p.NomeDoBanco)
                        .HasColumnName("U_nmBanco")
                    .Property(p => p.Carteira)
                        .HasColumnName("U_numCart")
                    .Property(p => p.Layout)
                        .HasColumnName("U_TamLay");
        }
        
        /// <summary>
        /// Returns every row whose Code is in carteirasCodigos, in a single query that uses the
        /// list as a membership test. An empty list returns no rows, and duplicate codes in the
        /// list change nothing. There is no OrderBy, so row order is whatever the database gives.
        /// </summary>
        public List<CarteiraLayoutB1Bank> ObterPor(List<string> carteirasCodigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var table = ObterTabela<CarteiraLayoutB1Bank>(db);
                return table.Where(x=> carteirasCodigos.Contains(x.CarteiraCodigo)).ToList();
            });
        }
    }   
}
