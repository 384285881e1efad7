/*
 * Reads partner address rows from either a named database or the logged-in company's database,
 * using the query helpers inherited from Repositorio. The constructor asks the user-field catalog
 * once whether U_PagadorBoleto exists on CRD1 for the logged company. DefinirExtrutura reads that
 * flag to decide whether to map the table name and the three boleto payer properties. Each query
 * overload builds a predicate on partner code, address code and/or address type.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodosOsEnderecosDoParceiro : Repositorio<EnderecoDoParceiro>, ITodosOsEnderecosDoParceiro
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Fixed for the life of the instance, so the mapping chosen in DefinirExtrutura follows
        /// the field check made at construction.
        /// </summary>
        private readonly bool _colunasPagadorBoletoExiste;

        /// <summary>
        /// Used both by the existence check and by the mapping, so the table checked and the table
        /// mapped stay the same.
        /// </summary>
        private readonly string _nomeDaTabela = "CRD1";
        private readonly string _nomeColunaPagadorBoleto = "U_PagadorBoleto";

        public TodosOsEnderecosDoParceiro(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap
        )
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _colunasPagadorBoletoExiste = todosOsCamposDeUsuariosDoSap.ExisteCampo(
                _empresaLogada,
                _nomeDaTabela,
                _nomeColunaPagadorBoleto
            );
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // When the field is missing, nothing is configured here, not even the table name.
            if (_colunasPagadorBoletoExiste)
            {
                // Presence is tested only for U_PagadorBoleto, yet the CnpjCpf and RazaoSocial
                // user columns are mapped under the same condition.
                fluentMappingBuilder
                    .Entity<EnderecoDoParceiro>()
                    .HasTableName(_nomeDaTabela)
                    .Property(e => e.PagadorBoleto)
                    .HasColumnName(_nomeColunaPagadorBoleto)
                    .Property(e => e.CnpjCpfPagadorBoleto)
                    .HasColumnName("U_CnpjCpfPagadorBoleto")
                    .Property(e => e.RazaoSocialPagadorBoleto)
                    .HasColumnName("U_RazaoSocialPagadorBoleto");
            }
        }

        /// <summary>
        /// A null database name falls back to the logged company's CompanyDb, while an empty string
        /// is passed through unchanged.
        /// </summary>
        public List<EnderecoDoParceiro> ObterPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            return ObterPor(
                bancoDeDados ?? _empresaLogada.CompanyDb,
                e => e.CodigoDoParceiro == codigoDoParceiro
            );
        }

        public List<EnderecoDoParceiro> ObterPor(
            string codigoDoParceiro,
            TipoDeEnderecoEnum tipoDeEnderecoEnum,
            string bancoDeDados = null
        )
        {
            // The enum is converted to its string form before comparing, because the mapped type
            // code is a string.
            return ObterPor(
                bancoDeDados ?? _empresaLogada.CompanyDb,
                e =>
                    e.CodigoDoParceiro == codigoDoParceiro
                    && e.CodigoDoTipoDeEndereco == tipoDeEnderecoEnum.ParaTipoEnderecoString()
            );
        }

        public EnderecoDoParceiro ObterPor(
            string codigoDoParceiro,
            string codigoDoEndereco,
            TipoDeEnderecoEnum tipoDeEnderecoEnum,
            string bancoDeDados = null
        )
        {
            // Goes through ObterSimplesPor rather than ObterPor, since partner, address code and
            // type together are expected to pick out one address.
            return ObterSimplesPor(
                bancoDeDados ?? _empresaLogada.CompanyDb,
                e =>
                    e.CodigoDoParceiro == codigoDoParceiro
                    && e.CodigoDoEndereco == codigoDoEndereco
                    && e.CodigoDoTipoDeEndereco == tipoDeEnderecoEnum.ParaTipoEnderecoString()
            );
        }

        public List<EnderecoDoParceiro> ObterTodosPor(string bancoDeDados = null)
        {
            return ObterTodos(bancoDeDados ?? _empresaLogada.CompanyDb);
        }

        public List<EnderecoDoParceiro> ObterTodosPor(
            List<string> codigosDosParceiros,
            TipoDeEnderecoEnum tipoDeEnderecoEnum,
            string bancoDeDados = null
        )
        {
            // Keeps addresses whose partner code appears in the given list and whose type matches
            // the converted enum.
            return ObterPor(
                bancoDeDados ?? _empresaLogada.CompanyDb,
                e =>
                    codigosDosParceiros.Contains(e.CodigoDoParceiro)
                    && e.CodigoDoTipoDeEndereco == tipoDeEnderecoEnum.ParaTipoEnderecoString()
            );
        }
    }
}
