/*
 * Service contract for AdministracaoAprovacaoCobranca: save; fetch one by id, the latest, or the
 * one current for an EmpresaLocal; list all or by empresa ids; remove by id.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
	public interface IServicoDeAdministracaoAprovacaoCobranca
	{
		void Salvar(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca);
		AdministracaoAprovacaoCobranca ObterAdmAprovacaoDataVigenciaAtual(EmpresaLocal empresaLocal);
		AdministracaoAprovacaoCobranca ObterUltimaAdmAprovacao();		
		AdministracaoAprovacaoCobranca ObterPor(int administracaoAprovacaoCobrancaId);
        List<AdministracaoAprovacaoCobranca> ObterTodas();
        /// <summary>
        /// preencherCombos defaults to false when omitted.
        /// </summary>
        List<AdministracaoAprovacaoCobranca> ObterTodasPor(List<int> empresaIds, bool preencherCombos = false);
        void RemoverAdmAprovacaoPor(int administracaoAprovacaoCobrancaId);
    }
}
