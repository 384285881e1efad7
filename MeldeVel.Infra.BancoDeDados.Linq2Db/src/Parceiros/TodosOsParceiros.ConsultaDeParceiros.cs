/*
 * Builds a deferred LINQ to DB query that returns partners enriched with tax identification data.
 * The partner table is left-joined to the tax-data table, using only tax rows that have no address
 * code. Each joined row is projected into a new Parceiro, with CpfCnpj and PessoaFisica derived
 * from the CPF and CNPJ columns. Grouping on every projected field then removes repeated rows.
 * Nothing executes until the caller enumerates or further composes the returned IQueryable.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceiros : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        /// <summary>
        /// The returned query is tied to the DataConnection passed in, so it must be enumerated
        /// while that connection is still open. Callers can add filters, ordering or paging on top,
        /// and LINQ to DB folds them into the same SQL.
        /// </summary>
        private IQueryable<Parceiro> ObterQueryParceiros(DataConnection db)
        {
            // TableName replaces the entity's mapped table name with the one held in
            // _nomeDaTabela, so the query reads Parceiro rows from that table.
            var parceiros = ObterTabela<Parceiro>(db).TableName(_nomeDaTabela);
            // The tax-data table name is overridden the same way, from _nomeDaTabelaDadosFiscais.
            var dadosFiscais = ObterTabela<DadosFiscaisDoParceiro>(db).TableName(_nomeDaTabelaDadosFiscais);

            // Kept as an expression tree so LINQ to DB can translate it into the SQL ON clause. A
            // tax row matches on partner code, and only when its CodigoDoEndereco is null or
            // empty, so address-specific tax rows are never joined. Because the join is a left
            // join, a partner with no matching tax row still appears, and its tax fields come back
            // as null.
            Expression<Func<Parceiro, DadosFiscaisDoParceiro, bool>> condicaoDoJoin = (parceiro, dadosFiscaisDoParceiro) => parceiro.Codigo == dadosFiscaisDoParceiro.CodigoDoParceiro && string.IsNullOrEmpty(dadosFiscaisDoParceiro.CodigoDoEndereco);


            // Most fields are copied straight from the partner row. CpfCnpj falls back to Cnpj
            // when the trimmed Cpf is empty; for example, a Cpf of only spaces trims to empty, so
            // Cnpj is used and PessoaFisica is false. PessoaFisica is true exactly when the
            // trimmed Cpf is non-empty, so the two fields always agree on which document was
            // chosen. Apelido is reduced to a Substring(0, 255) prefix in the same projection.
            IQueryable<Parceiro> query = parceiros
               .LeftJoin(dadosFiscais, condicaoDoJoin, (parceiro, dadosFiscaisDoParceiro) => new { parceiro, dadosFiscaisDoParceiro })
               .Select(parceiro => new Parceiro
               {
                   Codigo = parceiro.parceiro.Codigo,
                   AgenciaPadrao = parceiro.parceiro.AgenciaPadrao,
                   BancoPadrao = parceiro.parceiro.BancoPadrao,
                   AutorizacaoDeCobranca = parceiro.parceiro.AutorizacaoDeCobranca,
                   CntctPrsn = parceiro.parceiro.CntctPrsn,
                   RazaoSocial = parceiro.parceiro.RazaoSocial,
                   CodigoDoEnderecoPadraoDeEntrega = parceiro.parceiro.CodigoDoEnderecoPadraoDeEntrega,
                   CodigoDoEnderecoPadraoDePagamento = parceiro.parceiro.CodigoDoEnderecoPadraoDePagamento,
                   CodigoDoTipoDeConsolidador = parceiro.parceiro.CodigoDoTipoDeConsolidador,
                   CodigoDoTipoDeParceiro = parceiro.parceiro.CodigoDoTipoDeParceiro,
                   ContaCorrentePadrao = parceiro.parceiro.ContaCorrentePadrao,
                   Email = parceiro.parceiro.Email,
                   EstadoUf = parceiro.parceiro.EstadoUf,
                   NomeFantasia = parceiro.parceiro.NomeFantasia,
                   PercentualDeDesconto = parceiro.parceiro.PercentualDeDesconto,
                   PercentualDeJuros = parceiro.parceiro.PercentualDeJuros,
                   Telefone1 = parceiro.parceiro.Telefone1,
                   Telefone2 = parceiro.parceiro.Telefone2,
                   ContaCorrentePadraoDigito = parceiro.parceiro.ContaCorrentePadraoDigito,
                   CpfCnpj = parceiro.dadosFiscaisDoParceiro.Cpf.Trim() == string.Empty || parceiro.dadosFiscaisDoParceiro.Cpf.Trim() == null
                       ? parceiro.dadosFiscaisDoParceiro.Cnpj
                       : parceiro.dadosFiscaisDoParceiro.Cpf,
                   PessoaFisica = parceiro.dadosFiscaisDoParceiro.Cpf.Trim() != string.Empty && parceiro.dadosFiscaisDoParceiro.Cpf.Trim() != null,
                   ImprimirBoleto = parceiro.parceiro.ImprimirBoleto,
                   CodigoFornecedorConsolidador = parceiro.parceiro.CodigoFornecedorConsolidador,
                   IdentificacaoFiscalPadrao = parceiro.parceiro.IdentificacaoFiscalPadrao,
                   Celular = parceiro.parceiro.Celular,
                   DataInicio = parceiro.parceiro.DataInicio,
                   Inativo = parceiro.parceiro.Inativo,
                   DataInicioAtivacao = parceiro.parceiro.DataInicioAtivacao,
                   DataFimAtivacao = parceiro.parceiro.DataFimAtivacao,
                   DataInicioInativacao = parceiro.parceiro.DataInicioInativacao,
                   DataFimInativacao = parceiro.parceiro.DataFimInativacao,
                   Apelido = parceiro.parceiro.Apelido.Substring(0, 255),
                   Moeda = parceiro.parceiro.Moeda,
                   IdentifiacdorExtrato = parceiro.parceiro.IdentifiacdorExtrato,
               });

            // Grouping on every projected field works as a DISTINCT. If one partner has two
            // address-less tax rows that yield the same CpfCnpj, they collapse into one Parceiro.
            // If one row yields a CPF and the other a CNPJ, the keys differ and the partner
            // appears twice. The final Select rebuilds Parceiro from the group key alone, so any
            // field added to the projection above must also be added to both the key and this
            // Select, or it will be lost.
            return query
               .GroupBy(parceiro => new
               {
                   parceiro.Codigo,
                   parceiro.AgenciaPadrao,
                   parceiro.BancoPadrao,
                   parceiro.AutorizacaoDeCobranca,
                   parceiro.CntctPrsn,
                   parceiro.RazaoSocial,
                   parceiro.CodigoDoEnderecoPadraoDeEntrega,
                   parceiro.CodigoDoEnderecoPadraoDePagamento,
                   parceiro.CodigoDoTipoDeConsolidador,
                   parceiro.CodigoDoTipoDeParceiro,
                   parceiro.ContaCorrentePadrao,
                   parceiro.Email,
                   parceiro.EstadoUf,
                   parceiro.NomeFantasia,
                   parceiro.PercentualDeDesconto,
                   parceiro.PercentualDeJuros,
                   parceiro.Telefone1,
                   parceiro.Telefone2,
                   parceiro.ContaCorrentePadraoDigito,
                   parceiro.CpfCnpj,
                   parceiro.PessoaFisica,
                   parceiro.ImprimirBoleto,
                   parceiro.CodigoFornecedorConsolidador,
                   parceiro.IdentificacaoFiscalPadrao,
                   parceiro.Celular,
                   parceiro.DataInicio,
                   parceiro.Inativo,
                   parceiro.DataInicioAtivacao,
                   parceiro.DataFimAtivacao,
                   parceiro.DataInicioInativacao,
                   parceiro.DataFimInativacao,
                   parceiro.Apelido,
                   parceiro.Moeda,
                   parceiro.IdentifiacdorExtrato,
               })
               .Select(parceiro => new Parceiro
               {
                   Codigo = parceiro.Key.Codigo,
                   AgenciaPadrao = parceiro.Key.AgenciaPadrao,
                   BancoPadrao = parceiro.Key.BancoPadrao,
                   AutorizacaoDeCobranca = parceiro.Key.AutorizacaoDeCobranca,
                   CntctPrsn = parceiro.Key.CntctPrsn,
                   RazaoSocial = parceiro.Key.RazaoSocial,
                   CodigoDoEnderecoPadraoDeEntrega = parceiro.Key.CodigoDoEnderecoPadraoDeEntrega,
                   CodigoDoEnderecoPadraoDePagamento = parceiro.Key.CodigoDoEnderecoPadraoDePagamento,
                   CodigoDoTipoDeConsolidador = parceiro.Key.CodigoDoTipoDeConsolidador,
                   CodigoDoTipoDeParceiro = parceiro.Key.CodigoDoTipoDeParceiro,
                   ContaCorrentePadrao = parceiro.Key.ContaCorrentePadrao,
                   Email = parceiro.Key.Email,
                   EstadoUf = parceiro.Key.EstadoUf,
                   NomeFantasia = parceiro.Key.NomeFantasia,
                   PercentualDeDesconto = parceiro.Key.PercentualDeDesconto,
                   PercentualDeJuros = parceiro.Key.PercentualDeJuros,
                   Telefone1 = parceiro.Key.Telefone1,
                   Telefone2 = parceiro.Key.Telefone2,
                   ContaCorrentePadraoDigito = parceiro.Key.ContaCorrentePadraoDigito,
                   CpfCnpj = parceiro.Key.CpfCnpj,
                   PessoaFisica = parceiro.Key.PessoaFisica,
                   ImprimirBoleto = parceiro.Key.ImprimirBoleto,
                   CodigoFornecedorConsolidador = parceiro.Key.CodigoFornecedorConsolidador,
                   IdentificacaoFiscalPadrao = parceiro.Key.IdentificacaoFiscalPadrao,
                   Celular = parceiro.Key.Celular,
                   DataInicio = parceiro.Key.DataInicio,
                   Inativo = parceiro.Key.Inativo,
                   DataInicioAtivacao = parceiro.Key.DataInicioAtivacao,
                   DataFimAtivacao = parceiro.Key.DataFimAtivacao,
                   DataInicioInativacao = parceiro.Key.DataInicioInativacao,
                   DataFimInativacao = parceiro.Key.DataFimInativacao,
                   Apelido = parceiro.Key.Apelido,
                   Moeda = parceiro.Key.Moeda,
                   IdentifiacdorExtrato = parceiro.Key.IdentifiacdorExtrato,
               });
        }
    }
}
