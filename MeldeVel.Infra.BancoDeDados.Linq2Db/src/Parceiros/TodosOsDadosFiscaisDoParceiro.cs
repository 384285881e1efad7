/*
 * Reads partners' fiscal data from the CRD7 table. Every public method builds its query through
 * ObterQuery, which binds the entity to CRD7 per query instead of through DefinirExtrutura. Each
 * runs inside Executar against the given database or, by default, the logged company's. Lookups
 * for the partner-level record rather than an address-specific one require an empty address code
 * together with an address type. TipoEnderecoExtension converts that type to the string stored in
 * the table.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.TiposDeEndereco;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodosOsDadosFiscaisDoParceiro : Repositorio<DadosFiscaisDoParceiro>, ITodosOsDadosFiscaisDoParceiro
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "CRD7";

        public TodosOsDadosFiscaisDoParceiro(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        
        /// <summary>
        /// Left empty because the table name is applied per query in ObterQuery.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        /// <summary>
        /// Returns the partner-level record of the Atendimento address type. The address code must
        /// be exactly empty, so codes made only of spaces do not match here.
        /// </summary>
        public DadosFiscaisDoParceiro ObterPadraoPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.FirstOrDefault(d =>
                        d.CodigoDoParceiro == codigoDoParceiro && 
                        d.CodigoDoEndereco == string.Empty &&
                        d.CodigoDoTipoDeEndereco == TipoEnderecoExtension.ParaTipoEnderecoString(TipoDeEnderecoEnum.Atendimento)
                    );
                
            });
        }

        /// <summary>
        /// Every query starts here, so all reads use CRD7 whatever default table name the entity
        /// may have.
        /// </summary>
        private IQueryable<DadosFiscaisDoParceiro> ObterQuery(DataConnection db)
        {
            var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);

            var query = from dado in ObterTabela<DadosFiscaisDoParceiro>(db, null).TableName(_nomeDaTabela)
                select dado;
            return query;
        }

        public List<DadosFiscaisDoParceiro> ObterPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.Where(d =>
                   d.CodigoDoParceiro == codigoDoParceiro) .ToList();
            });
        }

        /// <summary>
        /// Matches partner and address code exactly and returns the first such row, or null.
        /// </summary>
        public DadosFiscaisDoParceiro ObterPor(string codigoDoParceiro, string codigoDoEndereco,
            string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.FirstOrDefault(d => d.CodigoDoParceiro == codigoDoParceiro &&
                                                 d.CodigoDoEndereco == codigoDoEndereco);
            });
        }

        public List<DadosFiscaisDoParceiro> ObterTodosPor(string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);

                return query.ToList();
            });
        }

        /// <summary>
        /// Strips dots, hyphens and slashes from the stored CNPJ inside the query and looks for the
        /// input, run through RemovaSimbolos, within it. A stored "12.345.678/0001-90" becomes
        /// "12345678000190", so a search for "12345678" also matches, and several partners may be
        /// returned.
        /// </summary>
        public List<DadosFiscaisDoParceiro> ObterPorCnpj(string cnpj, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.Where(d => 
                    d.Cnpj.Replace(".", "").Replace("-", "").Replace("/", "")
                    .Contains(cnpj.RemovaSimbolos())).ToList();
            });
        }

        /// <summary>
        /// Unlike the single-partner lookups, this one trims the address code first, so codes made
        /// only of spaces count as empty. Partners without a matching row are simply absent from
        /// the result.
        /// </summary>
        public List<DadosFiscaisDoParceiro> ObterTodosPor(List<string> codigosDosParceiros,
            TipoDeEnderecoEnum tipoDeEnderecoEnum, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.Where(d => codigosDosParceiros.Contains(d.CodigoDoParceiro) &&
                d.CodigoDoEndereco.Trim() == string.Empty &&
                d.CodigoDoTipoDeEndereco == TipoEnderecoExtension.ParaTipoEnderecoString(tipoDeEnderecoEnum)).ToList();
            });
        }
        
        /// <summary>
        /// Same filter as ObterPadraoPor, but for any address type, and the address code is not
        /// trimmed.
        /// </summary>
        public DadosFiscaisDoParceiro ObterPor(string codigoDoParceiro, TipoDeEnderecoEnum tipoDeEnderecoEnum,
            string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQuery(db);
                
                return query.FirstOrDefault(d => d.CodigoDoParceiro == codigoDoParceiro &&
                                                 d.CodigoDoEndereco == string.Empty &&
                                                 d.CodigoDoTipoDeEndereco == TipoEnderecoExtension.ParaTipoEnderecoString(tipoDeEnderecoEnum));
            });
        }
    }
}
