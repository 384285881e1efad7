using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito
{
    /// <summary>
    /// Writes the credit administration user fields of the business partners (OCRD) in the logged
    /// company: the score data of a consultation, or the flag that the partner's registration data
    /// went out in a remittance. Each partner is matched by its CardCode.
    /// </summary>
    public class TodosOsParceiroAtualizarDados : Repositorio<AtualizarDadosParceiroAdminCredito>, ITodosOsParceiroAtualizarDados
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsParceiroAtualizarDados(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Writes the score data; U_DadosCadastraisEnviados is left as it is.
        /// </summary>
        public void AtualizarParceiro(List<AtualizarDadosParceiroAdminCredito> parceirosAtualizacao)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                foreach (var parceiro in parceirosAtualizacao)
                    db.GetTable<AtualizarDadosParceiroAdminCredito>()
                        .Where(p => p.ParceiroCodigo == parceiro.ParceiroCodigo)
                        .Set(p => p.Instituicao, parceiro.Instituicao)
                        .Set(p => p.Score, parceiro.Score)
                        .Set(p => p.DataAbertura, parceiro.DataAbertura)
                        .Set(p => p.DataUltimaConsulta, parceiro.DataUltimaConsulta)
                        .Set(p => p.RiscoCredito, parceiro.RiscoCredito)
                        .Set(p => p.Usuario, parceiro.Usuario)
                        .Set(p => p.Situacao, parceiro.Situacao)
                        .Update();
                return null;
            });
        }

        /// <summary>
        /// Writes only U_DadosCadastraisEnviados, so the score data stays as it is.
        /// </summary>
        public void AtualizarStatusDadosCadastrais(List<AtualizarDadosParceiroAdminCredito> parceirosAtualizacao)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                foreach (var parceiro in parceirosAtualizacao)
                    db.GetTable<AtualizarDadosParceiroAdminCredito>()
                        .Where(p => p.ParceiroCodigo == parceiro.ParceiroCodigo)
                        .Set(p => p.DadosCadastraisEnviados, parceiro.DadosCadastraisEnviados)
                        .Update();
                return null;
            });
        }
    }
}
