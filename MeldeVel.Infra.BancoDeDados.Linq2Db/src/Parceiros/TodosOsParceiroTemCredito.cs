using System.Linq;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    /// <summary>
    /// Tells whether a business partner holds a credit with the company: its account balance in
    /// OCRD is below zero (the company owes it). Per branch, the open amounts of the partner's
    /// journal lines (JDT1) of the company's branch are summed instead, and a credit is a larger
    /// open credit than open debit.
    /// </summary>
    public class TodosOsParceiroTemCredito : Repositorio<TodosOsParceiroTemCredito.SaldoDoParceiro>, ITodosOsParceiroTemCredito
    {
        public class SaldoDoParceiro
        {
            public string ParceiroCodigo { get; set; }
            public decimal Saldo { get; set; }
        }

        public class SaldoDaLinhaDoParceiro
        {
            public string ParceiroCodigo { get; set; }
            public int FilialId { get; set; }
            public decimal SaldoCredito { get; set; }
            public decimal SaldoDebito { get; set; }
        }

        public TodosOsParceiroTemCredito(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SaldoDoParceiro>()
                .HasTableName("OCRD")
                .Property(p => p.ParceiroCodigo).HasColumnName("CardCode").IsPrimaryKey()
                .Property(p => p.Saldo).HasColumnName("Balance");
            fluentMappingBuilder.Entity<SaldoDaLinhaDoParceiro>()
                .HasTableName("JDT1")
                .Property(p => p.ParceiroCodigo).HasColumnName("ShortName")
                .Property(p => p.FilialId).HasColumnName("BPLId")
                .Property(p => p.SaldoCredito).HasColumnName("BalDueCred")
                .Property(p => p.SaldoDebito).HasColumnName("BalDueDeb");
        }

        public bool ValidaSeOParceiroTemCredito(IEmpresaLocal empresaLocal, string parceiroCodigo, bool verificarSaldoPelaFilial)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                if (!verificarSaldoPelaFilial)
                    return ObterTabela(db).Any(p => p.ParceiroCodigo == parceiroCodigo && p.Saldo < 0);

                var linhas = ObterTabela<SaldoDaLinhaDoParceiro>(db)
                    .Where(l => l.ParceiroCodigo == parceiroCodigo && l.FilialId == empresaLocal.CodigoDaFilial);
                return linhas.Sum(l => l.SaldoCredito) > linhas.Sum(l => l.SaldoDebito);
            });
        }
    }
}
