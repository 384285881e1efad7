using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    internal class TodosOsEnderecosDosDetalhesDaEmpresa : Repositorio<EnderecoDaEmpresa>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "ADM1";

        public TodosOsEnderecosDosDetalhesDaEmpresa(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.
                Entity<EnderecoDaEmpresa>().
                    HasTableName(_nomeDaTabela).
                    Property(c => c.TipoDoEndereco).HasColumnName("AddrType").
                    Property(c => c.Endereco).HasColumnName("Street").
                    Property(c => c.Complemento).HasColumnName("Building").
                    Property(c => c.Numero).HasColumnName("StreetNo").
                    Property(c => c.Bairro).HasColumnName("Block").
                    Property(c => c.Cidade).HasColumnName("City").
                    Property(c => c.Uf).HasColumnName("State").
                    Property(c => c.Cep).HasColumnName("ZipCode").
                    Property(c => c.Pais).HasColumnName("Country");
        }

        /// <summary>
        /// The query has no predicate, so it returns the single-row result of the whole ADM1 table.
        /// A null companyDb means the logged-in company's database.
        /// </summary>
        public EnderecoDaEmpresa Obter(string companyDb = null)
        {
            return ObterSimplesPor(companyDb ?? _empresaLogada.CompanyDb);
        }
    }
}
