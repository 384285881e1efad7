using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    public class TodosOsDetalhesDaEmpresa : Repositorio<DetalheDaEmpresa>, IDetalhesDaEmpresa
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// This repository is created here and not injected, so it always uses the same
        /// IControleDeTransacao and IEmpresaLogada as this one.
        /// </summary>
        private readonly TodosOsEnderecosDosDetalhesDaEmpresa _todosOsEnderecosDosDetalhesDaEmpresa;
        private readonly string _nomeDaTabela = "OADM";

        public TodosOsDetalhesDaEmpresa(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _todosOsEnderecosDosDetalhesDaEmpresa = new TodosOsEnderecosDosDetalhesDaEmpresa(controleDeTransacao, empresaLogada);
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The address fields are ignored here because they are not read from OADM. Obter fills
            // them afterwards from ADM1.
            fluentMappingBuilder.
                Entity<DetalheDaEmpresa>().
                    HasTableName(_nomeDaTabela).
                    Ignore(c => c.TipoDoEndereco).
                    Ignore(c => c.Endereco).
                    Ignore(c => c.Complemento).
                    Ignore(c => c.Numero).
                    Ignore(c => c.Bairro).
                    Ignore(c => c.Cidade).
                    Ignore(c => c.Uf).
                    Ignore(c => c.Cep).
                    Ignore(c => c.Codigo).
                    Ignore(c => c.PessoaFisica).
                    Ignore(c => c.Pais).
                    Ignore(c => c.BaseEstrangeira).
                    HasColumn(c => c.RazaoSocial).
                    HasColumn(c => c.NomeDaFilial).
                    HasColumn(c => c.Cnpj).
                    HasColumn(c => c.MultiplasFiliaisAtivada).
                    Property(c => c.RazaoSocial).HasColumnName("CompnyName").
                    Property(c => c.NomeDaFilial).HasColumnName("CompnyName").
                    Property(c => c.Cnpj).HasColumnName("TaxIdNum").
                    Property(c => c.MultiplasFiliaisAtivada).HasColumnName("MltpBrnchs").
                    Property(c => c.CodigoDaTabelaDeFeriado).HasColumnName("HldCode").
                    Property(c => c.MoedaCorrente).HasColumnName("MainCurncy").
                    Property(c => c.Cpf).HasColumnName("RevOffice").
                    Property(c => c.Pais).HasColumnName("Country");
        }

        /// <summary>
        /// Public entry point that lets external code apply this entity's mapping to its own
        /// FluentMappingBuilder.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public DetalheDaEmpresa Obter(string companyDb = null)
        {
            // A null companyDb falls back to the logged-in company's database.
            var detalheDaEmpresa = ObterSimplesPor(companyDb ?? _empresaLogada.CompanyDb);

            if (detalheDaEmpresa == null) return null;
            
            // The original companyDb is passed on, null included. The address repository applies
            // the same fallback, so both reads hit the same database.
            var enderecoDaEmpresa = _todosOsEnderecosDosDetalhesDaEmpresa.Obter(companyDb);
            
            detalheDaEmpresa.TipoDoEndereco = enderecoDaEmpresa.TipoDoEndereco;
            detalheDaEmpresa.Endereco = enderecoDaEmpresa.Endereco;
            detalheDaEmpresa.Complemento = enderecoDaEmpresa.Complemento;
            detalheDaEmpresa.Numero = enderecoDaEmpresa.Numero;
            detalheDaEmpresa.Bairro = enderecoDaEmpresa.Bairro;
            detalheDaEmpresa.Cidade = enderecoDaEmpresa.Cidade;
            detalheDaEmpresa.Uf = enderecoDaEmpresa.Uf;
            detalheDaEmpresa.Cep = enderecoDaEmpresa.Cep;
            // The OADM country wins unless it is null, empty or whitespace. For example, "  "
            // trims to empty, so the ADM1 country is used instead.
            detalheDaEmpresa.Pais = !string.IsNullOrEmpty(detalheDaEmpresa.Pais?.Trim()) ? detalheDaEmpresa.Pais : enderecoDaEmpresa.Pais;

            return detalheDaEmpresa;
        }
    }
}
