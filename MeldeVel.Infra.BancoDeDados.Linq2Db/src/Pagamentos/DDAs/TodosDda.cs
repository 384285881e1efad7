/*
 * Persists and queries DDA entries for the logged company through the Linq2Db base repository. The
 * mapping keeps the presentation and note fields out of the table and makes Codigo the identity
 * key. Single-entity updates and deletes run Linq2Db's Update and Delete inside Executar, while
 * batch inserts and queries go through base helpers. Filtered reads build one AND-combined
 * expression from any number of IFiltroDda objects, and two existence checks count the rows that
 * match a contract and file.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    using MeldeVel.Dominio.ContextoDaAplicacao;
    using MeldeVel.Dominio.Integridade;
    using MeldeVel.Dominio.Pagamentos.DDAs;
    using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using LinqToDB;
    using LinqToDB.Mapping;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System;
    using MeldeVel.Infra.BancoDeDados.Linq2Db;

    public class TodosDda : Repositorio<MeldeVel.Dominio.Pagamentos.DDAs.Dda>, ITodosDda
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabelaDeDda = "DDA".PrefixoDeTabela();

        public TodosDda(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            this._empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Every property listed with Ignore stays out of reads and writes, so values such as
            // the descriptions or ValorDoPagamento are not stored when an entity is saved and are
            // not filled when it is loaded. Only Codigo is configured explicitly, as the identity
            // primary key.
            fluentMappingBuilder.Entity<Dominio.Pagamentos.DDAs.Dda>().HasTableName(this._nomeDaTabelaDeDda)
                .Ignore(d => d.NumeroNota)
                .Ignore(d => d.ValorNota)
                .Ignore(d => d.DocumentoId)
                .Ignore(d => d.TipoDocumento)
                .Ignore(d => d.EmissaoNota)
                .Ignore(d => d.VencimentoNota)
                .Ignore(d => d.ListaDeParcelas)
                .Ignore(d => d.DataPagamento)
                .Ignore(d => d.DescontoPorInstrucao)
                .Ignore(d => d.ErroVinculo)
                .Ignore(d => d.CodFilial)

                .Ignore(d => d.ValorDoPagamento)
                .Ignore(d => d.PermitirPagaBoletoMultaJuros)
                .Ignore(d => d.StatusDescricao)
                .Ignore(d => d.FilialDescricao)
                .Ignore(d => d.ContratoDescricao)
                .Ignore(d => d.ContratoVinculoDescricao)
                .Ignore(d => d.CodigoDeProtestoDescricao)
                .Ignore(d => d.Codigo1DescontoDescricao)
                .Ignore(d => d.Codigo2DescontoDescricao)
                .Ignore(d => d.Codigo3DescontoDescricao)
                .Ignore(d => d.CodigoMultaDescricao)
                .Ignore(d => d.CodigoJurosMoraDescricao)

                .Property<int>(d => d.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity();
        }

        public void Incluir(Dominio.Pagamentos.DDAs.Dda[] ddas)
        {
            this.IncluirBook(this._empresaLogada.CompanyDb, ddas);
        }

        public void Atualizar(Dominio.Pagamentos.DDAs.Dda dda)
        {
            // Linq2Db's Update builds its WHERE clause from the primary key, so dda.Codigo must
            // hold the stored row's identity value.
            this.Executar(this._empresaLogada.CompanyDb, banco => banco.Update(dda));
        }

        public void Remover(Dominio.Pagamentos.DDAs.Dda dda)
        {
            // Delete likewise locates the row by Codigo alone.
            this.Executar(this._empresaLogada.CompanyDb, banco => banco.Delete(dda));
        }

        public IEnumerable<Dominio.Pagamentos.DDAs.Dda> ObterPor(string codigoBanco)
        {
            // Exact match on EmpresaCodigoBanco; the int overload below filters on StatusId
            // instead.
            return base.ObterPor(this._empresaLogada.CompanyDb, s => s.EmpresaCodigoBanco == codigoBanco);
        }

        public IEnumerable<MeldeVel.Dominio.Pagamentos.DDAs.Dda> ObterPor(int statusId)
        {
            return base.ObterPor(this._empresaLogada.CompanyDb, s => s.StatusId == statusId);
        }

        public IEnumerable<MeldeVel.Dominio.Pagamentos.DDAs.Dda> ObterTodos()
        {
            return this.ObterTodos(this._empresaLogada.CompanyDb);
        }

        public IEnumerable<MeldeVel.Dominio.Pagamentos.DDAs.Dda> ObterPor(params IFiltroDda[] filtros)
        {
            // Example: filters yielding a, null and c give a AND c. When no filter yields an
            // expression, or none are passed, expressaoLambda is null, and that null is what
            // reaches base.ObterPor.
            var expressaoLambda = MontaExpressaoDeFiltroParaDda(filtros);
            return base.ObterPor(this._empresaLogada.CompanyDb, expressaoLambda);
        }

        /// <summary>
        /// Status 2 rows are left out of the count. The result is true when at least one
        /// matching row exists.
        /// </summary>
        public bool ExisteDdasParaOArquivoEBanco(int contratoCodigo, string nomeDoArquivo, DateTime dataArquivo)
        {
            return this.Executar(this._empresaLogada.CompanyDb, db => {
                // Every condition is an exact equality, so a file whose contract, name or date
                // differs in any way is not counted.
                var dda = ObterTabela(db).Count(x => x.CodigoDoContrato == contratoCodigo && x.NomeDoArquivo == nomeDoArquivo && x.DataDoArquivo == dataArquivo && x.StatusId != 2);
                return dda > 0;
            });
        }

        /// <summary>
        /// Same as the overload above, with the file hash also required to match; the same rule of
        /// at least one non-status-2 row applies.
        /// </summary>
        public bool ExisteDdasParaOArquivoEBanco(int contratoCodigo, string nomeDoArquivo, DateTime dataArquivo, string hashDoArquivo)
        {
            return this.Executar(this._empresaLogada.CompanyDb, db => {
                var dda = ObterTabela(db).Count(x => x.CodigoDoContrato == contratoCodigo && x.NomeDoArquivo == nomeDoArquivo && x.DataDoArquivo == dataArquivo && x.HashDoArquivo == hashDoArquivo && x.StatusId != 2);
                return dda > 0;
            });
        }

        private static Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> MontaExpressaoDeFiltroParaDda(IEnumerable<IFiltroDda> filtros)
        {
            // Starts as null so the first usable expression becomes the seed instead of being
            // ANDed with a placeholder.
            Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> expressaoLambda = null;

            foreach (var filtro in filtros)
            {
                var expressao = filtro.ObterExpressaoLambdaParaFiltro();
                // Filters that return null add no condition. Each later expression is joined to
                // the running one by CombinarComAClausulaAnd, so the order of filtros sets the
                // nesting from left to right.
                if (expressao != null)
                    expressaoLambda = expressaoLambda == null ? expressao : expressaoLambda.CombinarComAClausulaAnd(expressao);
            }
            return expressaoLambda;
        }
    }
}
