/*
 * Builds a deferred LINQ query that reads partners together with their fiscal data and returns
 * them as Parceiro objects with one combined tax-identifier field. ObterQueryParceiros takes an
 * open DataConnection and reads two tables whose names come from _nomeDaTabela and
 * _nomeDaTabelaDadosFiscais. It left-joins them, projects each joined row into a Parceiro, and
 * then groups on every projected field so that identical joined rows collapse into one. Nothing
 * runs against the database here: the SQL is built and executed only when the caller enumerates
 * the returned IQueryable, so the connection must still be usable at that point.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros;

public partial class TodosOsParceirosSl : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
{
    /// <summary>
    /// Returns a query, not results, and each enumeration sends the statement through db. Every
    /// partner row appears at least once because the join is a left join. A partner appears more
    /// than once only if its matching fiscal rows lead to different CpfCnpj or PessoaFisica values,
    /// since every other projected field comes from the partner row itself.
    /// </summary>
    private IQueryable<Parceiro> ObterQueryParceiros(DataConnection db)
    {
        // TableName sets the table explicitly, so the query reads whichever table _nomeDaTabela
        // names instead of the name the Parceiro mapping would give.
        var parceiros = ObterTabela<Parceiro>(db)
            .TableName(_nomeDaTabela);

        // The same override applies to the fiscal data table, using _nomeDaTabelaDadosFiscais.
        var dadosFiscais = ObterTabela<DadosFiscaisDoParceiro>(db)
            .TableName(_nomeDaTabelaDadosFiscais);

        // A fiscal row matches a partner only when its CodigoDoParceiro equals the partner's
        // Codigo and its CodigoDoEndereco is null or empty, so fiscal rows tied to a specific
        // address never join. The condition is kept as an expression so the provider can translate
        // it into the join's ON clause instead of running it in memory.
        Expression<Func<Parceiro, DadosFiscaisDoParceiro, bool>> condicao =
            (parceiro, dadosFiscaisDoParceiro) => parceiro.Codigo == dadosFiscaisDoParceiro.CodigoDoParceiro && string.IsNullOrEmpty(dadosFiscaisDoParceiro.CodigoDoEndereco);

        // Each joined pair is copied field by field into a new Parceiro. Every field comes from
        // the partner row except CpfCnpj and PessoaFisica, which come from the fiscal row. When
        // the trimmed Cpf is empty, CpfCnpj takes the Cnpj and PessoaFisica is false; otherwise
        // CpfCnpj takes the Cpf and PessoaFisica is true. For example, a Cpf of "   " trims to
        // empty, so the row reports its Cnpj with PessoaFisica false. A Cpf of "12345678900" is
        // reported as is, with PessoaFisica true.
        var query = parceiros
            .LeftJoin(dadosFiscais, condicao, (parceiro, dadosFiscaisDoParceiro) => new { parceiro, dadosFiscaisDoParceiro })
            .Select(parceiro => new Parceiro
            {
                Codigo                           = parceiro.parceiro.Codigo,
                AgenciaPadrao                    = parceiro.parceiro.AgenciaPadrao,
                BancoPadrao                      = parceiro.parceiro.BancoPadrao,
                AutorizacaoDeCobranca            = parceiro.parceiro.AutorizacaoDeCobranca,
                CntctPrsn                        = parceiro.parceiro.CntctPrsn,
                RazaoSocial                      = parceiro.parceiro.RazaoSocial,
                CodigoDoEnderecoPadraoDeEntrega  = parceiro.parceiro.CodigoDoEnderecoPadraoDeEntrega,
                CodigoDoEnderecoPadraoDePagamento = parceiro.parceiro.CodigoDoEnderecoPadraoDePagamento,
                CodigoDoTipoDeConsolidador       = parceiro.parceiro.CodigoDoTipoDeConsolidador,
                CodigoDoTipoDeParceiro           = parceiro.parceiro.CodigoDoTipoDeParceiro,
                ContaCorrentePadrao              = parceiro.parceiro.ContaCorrentePadrao,
                Email                            = parceiro.parceiro.Email,
                EstadoUf                         = parceiro.parceiro.EstadoUf,
                NomeFantasia                     = parceiro.parceiro.NomeFantasia,
                PercentualDeDesconto             = parceiro.parceiro.PercentualDeDesconto,
                PercentualDeJuros                = parceiro.parceiro.PercentualDeJuros,
                Telefone1                        = parceiro.parceiro.Telefone1,
                Telefone2                        = parceiro.parceiro.Telefone2,
                ContaCorrentePadraoDigito        = parceiro.parceiro.ContaCorrentePadraoDigito,
                CpfCnpj                          = parceiro.dadosFiscaisDoParceiro.Cpf.Trim() == string.Empty || parceiro.dadosFiscaisDoParceiro.Cpf.Trim() == null
                                                    ? parceiro.dadosFiscaisDoParceiro.Cnpj
                                                    : parceiro.dadosFiscaisDoParceiro.Cpf,
                PessoaFisica                     = parceiro.dadosFiscaisDoParceiro.Cpf.Trim() != string.Empty && parceiro.dadosFiscaisDoParceiro.Cpf.Trim() != null,
                ImprimirBoleto                   = parceiro.parceiro.ImprimirBoleto,
                CodigoFornecedorConsolidador     = parceiro.parceiro.CodigoFornecedorConsolidador,
                IdentificacaoFiscalPadrao        = parceiro.parceiro.IdentificacaoFiscalPadrao,
                Celular                          = parceiro.parceiro.Celular,
                DataInicio                       = parceiro.parceiro.DataInicio,
                Inativo                          = parceiro.parceiro.Inativo,
                DataInicioAtivacao               = parceiro.parceiro.DataInicioAtivacao,
                DataFimAtivacao                  = parceiro.parceiro.DataFimAtivacao,
                DataInicioInativacao             = parceiro.parceiro.DataInicioInativacao,
                DataFimInativacao                = parceiro.parceiro.DataFimInativacao,
                Apelido                          = parceiro.parceiro.Apelido.Substring(0, 255)
            });

        // Grouping on every projected field and rebuilding a Parceiro from the group key removes
        // exact duplicates, much like DISTINCT over the projection. For example, if partner 10 has
        // two address-free fiscal rows with the same Cpf, the join yields two identical rows and
        // the grouping returns one. If those two rows hold different Cpf values, both rows
        // survive. A field added to the projection above must also be added to this key and to the
        // Select below, or it never reaches the result.
        return query.GroupBy(parceiro => new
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
                parceiro.Apelido
            })
            .Select(parceiro => new Parceiro
            {
                Codigo                            = parceiro.Key.Codigo,
                AgenciaPadrao                     = parceiro.Key.AgenciaPadrao,
                BancoPadrao                       = parceiro.Key.BancoPadrao,
                AutorizacaoDeCobranca             = parceiro.Key.AutorizacaoDeCobranca,
                CntctPrsn                         = parceiro.Key.CntctPrsn,
                RazaoSocial                       = parceiro.Key.RazaoSocial,
                CodigoDoEnderecoPadraoDeEntrega   = parceiro.Key.CodigoDoEnderecoPadraoDeEntrega,
                CodigoDoEnderecoPadraoDePagamento = parceiro.Key.CodigoDoEnderecoPadraoDePagamento,
                CodigoDoTipoDeConsolidador        = parceiro.Key.CodigoDoTipoDeConsolidador,
                CodigoDoTipoDeParceiro            = parceiro.Key.CodigoDoTipoDeParceiro,
                ContaCorrentePadrao               = parceiro.Key.ContaCorrentePadrao,
                Email                             = parceiro.Key.Email,
                EstadoUf                          = parceiro.Key.EstadoUf,
                NomeFantasia                      = parceiro.Key.NomeFantasia,
                PercentualDeDesconto              = parceiro.Key.PercentualDeDesconto,
                PercentualDeJuros                 = parceiro.Key.PercentualDeJuros,
                Telefone1                         = parceiro.Key.Telefone1,
                Telefone2                         = parceiro.Key.Telefone2,
                ContaCorrentePadraoDigito         = parceiro.Key.ContaCorrentePadraoDigito,
                CpfCnpj                           = parceiro.Key.CpfCnpj,
                PessoaFisica                      = parceiro.Key.PessoaFisica,
                ImprimirBoleto                    = parceiro.Key.ImprimirBoleto,
                CodigoFornecedorConsolidador      = parceiro.Key.CodigoFornecedorConsolidador,
                IdentificacaoFiscalPadrao         = parceiro.Key.IdentificacaoFiscalPadrao,
                Celular                           = parceiro.Key.Celular,
                DataInicio                        = parceiro.Key.DataInicio,
                Inativo                           = parceiro.Key.Inativo,
                DataInicioAtivacao                = parceiro.Key.DataInicioAtivacao,
                DataFimAtivacao                   = parceiro.Key.DataFimAtivacao,
                DataInicioInativacao              = parceiro.Key.DataInicioInativacao,
                DataFimInativacao                 = parceiro.Key.DataFimInativacao,
                Apelido                           = parceiro.Key.Apelido
            });
    }
}
