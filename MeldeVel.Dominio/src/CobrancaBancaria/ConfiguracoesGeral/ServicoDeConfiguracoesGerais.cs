/*
 * Reads and saves the general billing settings, creating a default record the first time they are
 * requested. Saving validates first. Then, inside one transaction, it adjusts a dependent flag,
 * inserts or updates depending on whether a record is stored, logs each changed property, and may
 * create user fields for payer data. A failure before Complete leaves the transaction uncommitted.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
	public class ServicoDeConfiguracoesGerais : IServicoDeConfiguracoesGerais
	{
		private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;
		private readonly IControleDeTransacao _controleDeTransacao;
		private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
		private readonly IServicoLogCadastro _servicoLogCadastro;
		private IEmpresaLocalLogada _empresaLocalLogada;
		private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
		private readonly ITodasConfiguracoesGeraisCriarCampoUsuario _todasConfiguracoesGeraisCriarCampoUsuario;
		private readonly IValidator<ConfiguracaoGeral> _validatorConfiguracaoGeral;

		public ServicoDeConfiguracoesGerais(ITodasConfiguracoesGerais todasConfiguracoesGerais,
			IControleDeTransacao controleDeTransacao,
			IBancoDeDadosAddon bancoDeDadosAddon,
			IServicoLogCadastro servicoLogCadastro,
			IEmpresaLocalLogada empresaLocalLogada,
			IServicoDeEmpresaLocal servicoDeEmpresaLocal,
			ITodasConfiguracoesGeraisCriarCampoUsuario todasConfiguracoesGeraisCriarCampoUsuario,
			IValidator<ConfiguracaoGeral> validatorConfiguracaoGeral)
		{
			_todasConfiguracoesGerais = todasConfiguracoesGerais;
			_controleDeTransacao = controleDeTransacao;
			_bancoDeDadosAddon = bancoDeDadosAddon;
			_servicoLogCadastro = servicoLogCadastro;
			_empresaLocalLogada = empresaLocalLogada;
			_servicoDeEmpresaLocal = servicoDeEmpresaLocal;
			_todasConfiguracoesGeraisCriarCampoUsuario = todasConfiguracoesGeraisCriarCampoUsuario;
			_validatorConfiguracaoGeral = validatorConfiguracaoGeral;
		}

		/// <summary>
		/// When no record exists, saves a default one and reads it back, so the caller gets the
		/// stored row with its generated Codigo. On that first save the stored-row lookup is null,
		/// so Salvar inserts without logging.
		/// </summary>
		public ConfiguracaoGeral Obter()
		{
			var configuracaoGeral = _todasConfiguracoesGerais.Obter();
			if (configuracaoGeral != null) return configuracaoGeral;

			var config = new ConfiguracaoGeral
			{
				DesconsiderarBoletosInconsistentesRemessa = false,
			};

			Salvar(config);
			configuracaoGeral = _todasConfiguracoesGerais.Obter();
			return configuracaoGeral;
		}

		public void Salvar(ConfiguracaoGeral configuracaoGeral)
		{
			// Throws FluentValidation's ValidationException before anything is written, for
			// example when the renegotiation flag changes while renegotiations are open.
			_validatorConfiguracaoGeral.ValidateAndThrow(configuracaoGeral);
			var configuracaoGeralDoBanco = _todasConfiguracoesGerais.Obter();

			using (var transacao = _controleDeTransacao.Crie())
			{
				// Using the consolidator as payer overrides the document-address option. It is
				// forced to false before the comparison, so the forced value is what gets stored
				// and logged.
				if(configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
				{
					configuracaoGeral.UsarEnderecoEDadosFiscaisDoDocumento = false;
				}

				// Only one of these acts: inclusion when nothing is stored, or update when a
				// stored record exists.
				SalvarInclusao(configuracaoGeral, configuracaoGeralDoBanco);
				SalvarAtualizacao(configuracaoGeral, configuracaoGeralDoBanco);

				if (configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn)
				{
					// Picks the local company whose database matches the logged one; when none
					// matches, null is passed on.
					var empresaLocal = _servicoDeEmpresaLocal.ObterTodas().FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
					_todasConfiguracoesGeraisCriarCampoUsuario.CriarCamposDeDadosPagadorNoEnderecoPn(empresaLocal);
				}

				transacao.Complete();
			}
		}

		private void SalvarAtualizacao(ConfiguracaoGeral configuracaoGeral, ConfiguracaoGeral configuracaoGeralDoBanco)
		{
			// Returns early for inserts and for saves where the comparison finds no property
			// difference, so an unchanged save writes no log.
			if (configuracaoGeralDoBanco == null || configuracaoGeral.PublicInstancePropertiesEqual(configuracaoGeralDoBanco)) return;

			_todasConfiguracoesGerais.Atualizar(configuracaoGeral);
			var listaParaLog = configuracaoGeral.PropriedadePublicaDiferente(configuracaoGeralDoBanco);
			listaParaLog.ForEach(f =>
			{
				f.Objeto = configuracaoGeral.Codigo.ToString();
				// Each entry gets the record's Codigo and has its field prefixed with its class
				// name as "Classe => Campo".
				f.Campo = $"{f.Classe} => {f.Campo}";
			});

			SalvarLogSeNecessario(listaParaLog);
		}

		private void SalvarInclusao(ConfiguracaoGeral configuracaoGeral, ConfiguracaoGeral configuracaoGeralDoBanco)
		{
			if (configuracaoGeralDoBanco != null) return;

			_todasConfiguracoesGerais.Incluir(configuracaoGeral);
		}

		private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
		{
			// An empty list makes no call to the log service; otherwise each entry is stamped with
			// the add-on database as its environment.
			if (!listaParaLog.Any()) return;

			listaParaLog.ForEach(f => f.Ambiente = _bancoDeDadosAddon.BancoDeDados);
			_servicoLogCadastro.Incluir(listaParaLog);
		}
	}
}
