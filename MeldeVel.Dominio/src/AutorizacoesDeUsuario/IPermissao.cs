/*
 * Permission-check contract: TemPermisssao defaults to TipoDePermissaoEnum.Completa with
 * geraExcessao true, and VerificaSeHaNovaPermissao takes an ArvoreAutorizacaoDeUsuario.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public interface IPermissao
	{
		bool TemPermisssao(string permissaoId, TipoDePermissaoEnum permissaoRequerida = TipoDePermissaoEnum.Completa, bool geraExcessao = true);
		void VerificaSeHaNovaPermissao(ArvoreAutorizacaoDeUsuario autorizacaoDeUsuario);
	}
}
