/*
 * Builds the definitions of three user fields on the CRD1 table and hands them to the user-field
 * service in one call. The fields are a yes/no flag described as the boleto payer, which defaults
 * to "0". The other two are a 30-character text for the payer's CPF/CNPJ and a 100-character text
 * for its corporate name. The optional company argument is passed through unchanged, including
 * when it is null.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ConfiguracoesGerais
{
    public class TodasConfiguracoesGeraisCriarCampoUsuario : Repositorio<ConfiguracaoGeral>, ITodasConfiguracoesGeraisCriarCampoUsuario
    {
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        /// <summary>
        /// Every field built below uses this value as its TableID, so changing it moves all three
        /// fields together.
        /// </summary>
        private readonly string _tabelaCRD1 = "CRD1";

        public TodasConfiguracoesGeraisCriarCampoUsuario(
            IControleDeTransacao controleDeTransacao,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap)
            : base(controleDeTransacao)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder){}

        public void CriarCamposDeDadosPagadorNoEnderecoPn(EmpresaLocal empresaLocal = null)
        {
            var camposDeUsuario = new List<CampoDeUsuarioDoSap>();

            // ValoresValidos limits the flag to the two keys "0" and "1", and ValorPadrao picks
            // "0", the first of them, as the default.
            var campoPagador = new CampoDeUsuarioDoSap
            {
                TableID = _tabelaCRD1,
                AliasID = "PagadorBoleto",
                Descr = "Pagador do Boleto",
                Type = TiposDeCamposDoSap.tYES_NO,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 5,
                ValoresValidos = new Dictionary<string, string>
                {
                    { "0", "Não" },
                    { "1", "Sim" }
                },
                ValorPadrao = "0"
            };
            camposDeUsuario.Add(campoPagador);

            var campoCpfCnpj = new CampoDeUsuarioDoSap
            {
                TableID = _tabelaCRD1,
                AliasID = "CnpjCpfPagadorBoleto",
                Descr = "Cpf/Cnpj Pagador do Boleto",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 30,
            };
            camposDeUsuario.Add(campoCpfCnpj);

            var campoNomeRazaoSocial= new CampoDeUsuarioDoSap
            {
                TableID = _tabelaCRD1,
                AliasID = "RazaoSocialPagadorBoleto",
                Descr = "Razão Social Pagador do Boleto",
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 100
            };
            camposDeUsuario.Add(campoNomeRazaoSocial);

            // The list is turned into an array so that all three definitions reach the service in
            // a single Incluir call. A null empresaLocal is forwarded as is, and the service
            // decides what that means.
            _todosOsCamposDeUsuariosDoSap.Incluir(empresaLocal, camposDeUsuario.ToArray());
        }
    }
}
