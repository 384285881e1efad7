/*
 * Reads and writes approval administrations together with their lines and each line's branch
 * limits, using three separate stores. The read methods load the header first, then the lines by
 * header code, then the branches by line code. Each branch is attached to the line whose Codigo
 * equals its AprovacaoLinhaCodigo. Salvar compares the incoming object with the stored one fetched
 * through ObterPor, then either inserts everything or runs a remove, insert and update pass over
 * the lines. Writes run inside a transaction from IControleDeTransacao that is completed only
 * after every step returns.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    public class ServicoAdministracaoAprovacao : IServicoAdministracaoAprovacao
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsAdministracaoAprovacao _todasAsAdministracaoAprovacao;
        private readonly ITodasAsAdministracaoAprovacaoLinha _todasAsAdministracaoAprovacaoLinhas;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IValidator<AdministracaoAprovacao> _validatorAdministracaoAprovacao;
        private readonly ITodasAsAdministracaoAprovacaoLinhaFilial _todasAsAdministracaoAprovacaoLinhaFilial;

        public ServicoAdministracaoAprovacao(IControleDeTransacao controleDeTransacao, ITodasAsAdministracaoAprovacao administracaoAprovacao, ITodasAsAdministracaoAprovacaoLinha administracaoAprovacaoLinhas
            , IUsuarioConectado usuarioConectado, IValidator<AdministracaoAprovacao> validatorAdministracaoAprovacao,
            ITodasAsAdministracaoAprovacaoLinhaFilial todasAsAdministracaoAprovacaoLinhaFilial)
        {
            _todasAsAdministracaoAprovacaoLinhaFilial = todasAsAdministracaoAprovacaoLinhaFilial;
            _validatorAdministracaoAprovacao = validatorAdministracaoAprovacao;
            _usuarioConectado = usuarioConectado;
            _todasAsAdministracaoAprovacaoLinhas = administracaoAprovacaoLinhas;
            _todasAsAdministracaoAprovacao = administracaoAprovacao;
            _controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// With preencherLinhas false the headers come back as the store returned them; with true,
        /// the lines and branches for all headers are fetched in two batch calls rather than once
        /// per header.
        /// </summary>
        public List<AdministracaoAprovacao> ObterTodos(bool preencherLinhas = false)
        {
            var todasAsAdms = _todasAsAdministracaoAprovacao.ObterTodos();

            if (!preencherLinhas)
                return todasAsAdms;

            var aprovacoesLinhas = _todasAsAdministracaoAprovacaoLinhas.ObterPor(todasAsAdms.Select(x => x.Codigo).ToList());
            var idsLinhas = aprovacoesLinhas.Select(x => x.Codigo).ToList();
            var filiais = _todasAsAdministracaoAprovacaoLinhaFilial.ObterTodasPor(idsLinhas);

            todasAsAdms.ForEach(c =>
            {
                // Lines are grouped in memory by AdministracaoAprovacaoCodigo; a header with no
                // matching lines gets an empty list.
                c.Linhas = aprovacoesLinhas.Where(a => a.AdministracaoAprovacaoCodigo == c.Codigo).ToList();

                // When no branch exists for any line, the lines keep the Filiais they were loaded
                // with; this return only leaves the lambda for the current header.
                if (!filiais.Any())
                    return;

                c.Linhas.ForEach(l => l.Filiais = filiais.Where(f => f.AprovacaoLinhaCodigo == l.Codigo).ToList());
            });

            return todasAsAdms;
        }

        /// <summary>
        /// Finds the administration in force for the current date, then reloads it through ObterPor
        /// so its lines and branches are attached; returns null when none is in force.
        /// </summary>
        public AdministracaoAprovacao ObterAdmAprovacaoDataAtual()
        {
            var admAprovacao = _todasAsAdministracaoAprovacao.ObterPorDataAtual();

            if (admAprovacao == null)
                return null;

            admAprovacao = ObterPor(admAprovacao.Codigo);
            return admAprovacao;
        }

        /// <summary>
        /// Unlike ObterAdmAprovacaoDataAtual, an empty store yields a new AdministracaoAprovacao
        /// with Codigo 0 and no lines instead of null.
        /// </summary>
        public AdministracaoAprovacao ObterUtimaAdmAprovacao()
        {
            var linhaDaUltimaAdmAprovacao = _todasAsAdministracaoAprovacao.ObterUltima();
            
            if (linhaDaUltimaAdmAprovacao == null)
                return new AdministracaoAprovacao();

            linhaDaUltimaAdmAprovacao = ObterPor(linhaDaUltimaAdmAprovacao.Codigo);

            return linhaDaUltimaAdmAprovacao;
        }

        /// <summary>
        /// Returns null when the header does not exist; an administration without lines is returned
        /// without the branch query.
        /// </summary>
        public AdministracaoAprovacao ObterPor(int codigo)
        {
            var admAprovacao = _todasAsAdministracaoAprovacao.ObterPor(codigo);

            if (admAprovacao == null)
                return null;

            admAprovacao.Linhas = _todasAsAdministracaoAprovacaoLinhas.ObterPor(codigo);

            if (!admAprovacao.Linhas.Any())
                return admAprovacao;

            var planosDeContasCodigos = admAprovacao.Linhas.Select(x => x.Codigo).ToList();
            // One batch query fetches the branches for all lines, which are then split by
            // AprovacaoLinhaCodigo; a line with no match gets an empty list.
            var filiais = _todasAsAdministracaoAprovacaoLinhaFilial.ObterTodasPor(planosDeContasCodigos);

            admAprovacao.Linhas.ForEach(l => l.Filiais = filiais.Where(x => x.AprovacaoLinhaCodigo == l.Codigo).ToList());
            return admAprovacao;
        }

        /// <summary>
        /// True only when an administration is in force today and one of its lines names the
        /// connected user's UserName; string equality here is exact and case-sensitive.
        /// </summary>
        public bool VerificarSeUsuarioAprovador()
        {
            var admAprovacao = ObterAdmAprovacaoDataAtual();

            return admAprovacao != null && admAprovacao.Linhas.Exists(c => c.Usuario == _usuarioConectado.UserName);
        }

        /// <summary>
        /// Insert or update is chosen by whether ObterPor finds the incoming Codigo; that lookup
        /// and the validator run before the transaction opens, so a validation failure throws with
        /// nothing written.
        /// </summary>
        public void Salvar(AdministracaoAprovacao administracaoAprovacao)
        {
            var admAprovacaoDoBanco = ObterPor(administracaoAprovacao.Codigo);

            _validatorAdministracaoAprovacao.ValidateAndThrow(administracaoAprovacao);

            using (var transacao = _controleDeTransacao.Crie())
            {
                if (admAprovacaoDoBanco == null)
                {
                    // The store returns the new header code, which is copied into each line before
                    // the lines are inserted.
                    var codigoAprovacao = _todasAsAdministracaoAprovacao.Incluir(administracaoAprovacao);

                    administracaoAprovacao.Linhas.ForEach(f => f.AdministracaoAprovacaoCodigo = codigoAprovacao);
                    _todasAsAdministracaoAprovacaoLinhas.Incluir(administracaoAprovacao.Linhas);

                    // Lines are read again to learn their generated codes, and each incoming line
                    // is matched back by Usuario and approval type, so two lines sharing both
                    // match the same stored line.
                    var linhasDoBanco = _todasAsAdministracaoAprovacaoLinhas.ObterPor(codigoAprovacao);

                    administracaoAprovacao.Linhas.ForEach(l =>
                    {
                        // Lines without branches, or with no stored match, are skipped; return
                        // only leaves the lambda.
                        if (!l.Filiais.Any())
                            return;

                        var linha = linhasDoBanco.FirstOrDefault(x => x.Usuario == l.Usuario && x.TiposDeAprovacoesEnum == l.TiposDeAprovacoesEnum);

                        if (linha == null)
                            return;

	                    l.Filiais.ForEach(f => f.AprovacaoLinhaCodigo = linha.Codigo);
	                    _todasAsAdministracaoAprovacaoLinhaFilial.Incluir(l.Filiais);
                    });
                }
                else
                {
                    _todasAsAdministracaoAprovacao.Atualizar(administracaoAprovacao);
                    administracaoAprovacao.Linhas.ForEach(f => f.AdministracaoAprovacaoCodigo = administracaoAprovacao.Codigo);

                    SalvarRemoverLinhas(administracaoAprovacao, admAprovacaoDoBanco);
                    SalvarIncluirLinhas(administracaoAprovacao, admAprovacaoDoBanco);
                    SalvarAlterarLinhas(administracaoAprovacao, admAprovacaoDoBanco);
                }

                transacao.Complete();
            }
        }

	    /// <summary>
	    /// Updates the incoming lines whose Codigo exists in the stored snapshot, then replaces
	    /// their branches by deleting every branch of those lines and inserting the incoming ones.
	    /// </summary>
	    private void SalvarAlterarLinhas(AdministracaoAprovacao administracaoAprovacao, AdministracaoAprovacao admAprovacaoDoBanco)
	    {
		    var linhasIds = admAprovacaoDoBanco.Linhas.Select(c => c.Codigo).ToList();
		    var linhasAAtualizar = administracaoAprovacao.Linhas.Where(c => linhasIds.Contains(c.Codigo)).ToList();

		    if (!linhasAAtualizar.Any())
			    return;

		    _todasAsAdministracaoAprovacaoLinhas.Atualizar(linhasAAtualizar);

		    var linhasAtualizadasIds = linhasAAtualizar.Select(x => x.Codigo).ToList();

		    _todasAsAdministracaoAprovacaoLinhaFilial.Remover(linhasAtualizadasIds);

		    linhasAAtualizar.ForEach(l =>
		    {
			    if (l.Filiais.Any())
				    _todasAsAdministracaoAprovacaoLinhaFilial.Incluir(l.Filiais);
		    });
	    }

	    /// <summary>
	    /// Inserts the incoming lines whose Codigo is absent from the snapshot, then reads every
	    /// line of the administration again to find the generated codes, matching by Usuario and
	    /// approval type as the insert path of Salvar does.
	    /// </summary>
	    private void SalvarIncluirLinhas(AdministracaoAprovacao administracaoAprovacao, AdministracaoAprovacao admAprovacaoDoBanco)
	    {
		    var linhasIds = admAprovacaoDoBanco.Linhas.Select(c => c.Codigo).ToList();
		    var linhasAIncluir = administracaoAprovacao.Linhas.Where(c => !linhasIds.Contains(c.Codigo)).ToList();

		    if (!linhasAIncluir.Any())
			    return;

		    _todasAsAdministracaoAprovacaoLinhas.Incluir(linhasAIncluir);

		    var linhasDoBanco = _todasAsAdministracaoAprovacaoLinhas.ObterPor(admAprovacaoDoBanco.Codigo);

		    linhasAIncluir.ForEach(l =>
		    {
			    if (!l.Filiais.Any())
				    return;

			    var linha = linhasDoBanco.FirstOrDefault(x => x.Usuario == l.Usuario && x.TiposDeAprovacoesEnum == l.TiposDeAprovacoesEnum);

			    if (linha == null)
				    return;

			    l.Filiais.ForEach(f => f.AprovacaoLinhaCodigo = linha.Codigo);
			    _todasAsAdministracaoAprovacaoLinhaFilial.Incluir(l.Filiais);
		    });
	    }

	    /// <summary>
	    /// Stored lines whose Codigo no longer appears among the incoming lines are deleted,
	    /// together with their branches.
	    /// </summary>
	    private void SalvarRemoverLinhas(AdministracaoAprovacao administracaoAprovacao, AdministracaoAprovacao admAprovacaoDoBanco)
	    {
		    var codigosLinhas = administracaoAprovacao.Linhas.Select(l => l.Codigo).ToList();
		    var linhasARemover = admAprovacaoDoBanco.Linhas.Where(l => !codigosLinhas.Contains(l.Codigo)).ToList();

		    if (!linhasARemover.Any())
			    return;

		    _todasAsAdministracaoAprovacaoLinhas.Remover(linhasARemover);
		    _todasAsAdministracaoAprovacaoLinhaFilial.Remover(linhasARemover.Select(x => x.Codigo).ToList());
	    }

	    /// <summary>
	    /// Deletes the header and then its lines by the header code inside one transaction, which
	    /// is committed only if both calls return.
	    /// </summary>
	    public void RemoverPor(int codigoAdministracaoAprovacao)
        {
            using (var criarTransacao = _controleDeTransacao.Crie())
            {
                _todasAsAdministracaoAprovacao.RemoverPor(codigoAdministracaoAprovacao);
                _todasAsAdministracaoAprovacaoLinhas.RemoverPor(codigoAdministracaoAprovacao);

                criarTransacao.Complete();
            }
        }
    }
}
