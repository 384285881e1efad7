/*
 * Removes one fixed-key user permission tree entry from the SAP Business One company obtained
 * through the transaction control for the connected company and user, then commits. A missing
 * entry, or a business object that cannot be cast, returns without doing anything. A failed
 * removal throws with the DI API's last error code and description.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Autorizacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Autorizacao
{
    public class AutorizacaoExclusao : IAutorizacaoExclusao
    {
        private readonly IUsuarioConectado _usuarioDoSapConectado;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;

        public AutorizacaoExclusao(IUsuarioConectado usuarioDoSapConectado,
                                   IEmpresaDoSapConectada empresaDoSapConectada,
                                   IControleDeTransacao controleDeTransacao)
        {
            _usuarioDoSapConectado = usuarioDoSapConectado;
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
        }

        public void ExcluirAutorizacaoSeNecessario()
        {
            var company = _controleDeTransacao.Company<ICompany>(_empresaDoSapConectada, _usuarioDoSapConectado);

            var permissao = company.GetBusinessObject(BoObjectTypes.oUserPermissionTree) as UserPermissionTree;

            if (permissao == null || !permissao.GetByKey("IB2_CBE_ADC_CF"))
                return;

            int rc = permissao.Remove();

            // Remove returns 0 on success, so the commit below is reached only after a successful
            // removal.
            if (rc != 0)
                throw new System.Exception("Erro ao tentar excluir a autorização [IB2_CBE_ADC_CF] :\n{0} - {1}".Fmt(
                    company.GetLastErrorCode(),
                    company.GetLastErrorDescription()));

            company.EndTransaction(BoWfTransOpt.wf_Commit);
        }
    }
}
