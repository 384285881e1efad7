/*
 * Reads enabled branches (Desabilitada "N") from a company database, defaulting to the logged-in
 * company's database when no name is given. Every public read goes through ObterQueryFilial, which
 * first loads the general parameters from the addon database and then builds a projection whose
 * NomeDaEmpresa depends on the configured name source. Callers narrow that shared query by code,
 * by tax id or by a search expression, so disabled branches never come back from any of them.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais
{
    public class TodasAsFiliais : Repositorio<Dominio.Filiais.Filial>, ITodasAsFiliais, ITodasListaDeSelecao<Dominio.Filiais.Filial>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Names the database that holds the general parameters table, which may differ from the
        /// branch database.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsFiliais(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<Dominio.Filiais.Filial> ObterTodas(string bancoDeDados = null)
        {
            // A null argument falls back to the logged-in company's database.
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var query = ObterQueryFilial(db);
                return query.ToList();
            });
        }

        private IQueryable<Dominio.Filiais.Filial> ObterQueryFilial(DataConnection db)
        {
            // The parameters row is fetched right away with FirstOrDefault; when the table is
            // empty a default ParametroGeral is used, so its default OrigemNomeFilialEnum decides
            // the display name.
            var configuracaoGeral = ObterTabela<ParametroGeral>(db, _bancoDeDadosAddon.BancoDeDados).FirstOrDefault() ?? new ParametroGeral();

            // The query is returned unexecuted so each caller can add its own filter before it
            // runs.
            var query = ObterTabela<Dominio.Filiais.Filial>(db)
                .Where(fil => fil.Desabilitada == "N")
                .Select(fil => new Filial
                {
                    Codigo = fil.Codigo,
                    NomeDaFilial = fil.NomeDaFilial,
                    AliasName = fil.AliasName,
                    NomeDaEmpresa = configuracaoGeral.OrigemNomeFilialEnum == OrigemNomeFilialEnum.NomeFantasia ? fil.AliasName :
                                    configuracaoGeral.OrigemNomeFilialEnum == OrigemNomeFilialEnum.NomeRazaoSocial ? fil.NomeDaFilial : (fil.NomeDaFilial + "  -  " + fil.AliasName),
                    Cnpj = fil.Cnpj,
                    Cpf = fil.Cpf,
                    TipoDoEndereco = fil.TipoDoEndereco,
                    Endereco = fil.Endereco,
                    Numero = fil.Numero,
                    Complemento = fil.Complemento,
                    Bairro = fil.Bairro,
                    Cep = fil.Cep,
                    Cidade = fil.Cidade,
                    Uf = fil.Uf,
                    Desabilitada = fil.Desabilitada,
                });

            return query;
        }

        public Filial ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryFilial(db);
                // Returns null when no enabled branch has this code, including when the branch
                // exists but is disabled.
                return query.FirstOrDefault(s => s.Codigo == codigo);
            });
        }


        public Filial ObterPor(int codigo, string bancoDeDados)
        {
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var query = ObterQueryFilial(db);
                return query.FirstOrDefault(s => s.Codigo == codigo);
            });
        }


        public List<Filial> ObterSomenteComCnpjECpf()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryFilial(db);
                // Keeps a branch when either its Cnpj or its Cpf is non-null and non-empty; a
                // branch with both blank is dropped.
                return query.Where(f => (f.Cnpj != null && f.Cnpj != "") || (f.Cpf != null && f.Cpf != "")).ToList();
            });
        }

        public List<Dominio.Filiais.Filial> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null expression means no filter, so every enabled branch is returned.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            var banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(banco, db =>
            {
                var tabela = ObterQueryFilial(db);

                if (expressao != null)
                {
                    return tabela.Where(expressao).ToList();
                }
                return tabela.ToList();
            });
        }
    }
}
