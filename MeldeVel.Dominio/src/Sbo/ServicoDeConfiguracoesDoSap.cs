/*
 * Answers configuration questions about company databases by delegating to IDetalhesDaEmpresa and
 * ITodasAsVersaoDoBancoDeDados. The multi-branch checks read the company details record. The
 * version and existence checks pass straight through to the version repository.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;

namespace MeldeVel.Dominio.Sbo
{
    public class ServicoDeConfiguracoesDoSap : IServicoDeConfiguracoesDoSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodasAsVersaoDoBancoDeDados _todasAsVersaoDoBancoDeDados;

        public ServicoDeConfiguracoesDoSap(
            IEmpresaLogada empresaLogada,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodasAsVersaoDoBancoDeDados todasAsVersaoDoBancoDeDados)
        {
            _empresaLogada = empresaLogada;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todasAsVersaoDoBancoDeDados = todasAsVersaoDoBancoDeDados;
        }

        /// <summary>
        /// Uses the logged-in company's CompanyDb as the database name, so the answer follows
        /// whichever company IEmpresaLogada currently reports.
        /// </summary>
        public bool MultiFilialEstaHabilitado()
        {
            var configuracao = _detalhesDaEmpresa.Obter(_empresaLogada.CompanyDb);

            return configuracao.MultiplasFiliaisAtivada;
        }

        /// <summary>
        /// Same check as the overload above, but for an explicitly named database instead of the
        /// logged-in one.
        /// </summary>
        public bool MultiFilialEstaHabilitado(string bancoDeDados)
        {
            var configuracao = _detalhesDaEmpresa.Obter(bancoDeDados);
            return configuracao.MultiplasFiliaisAtivada;
        }

        public VersaoDeBancoDeDados ObterVersaoDoBancoDeDados()
        {
           return _todasAsVersaoDoBancoDeDados.Obter();
        }

        public bool ExisteOBancoDeDados(string bancoDeDados)
        {
            return _todasAsVersaoDoBancoDeDados.ExisteOBancoDeDados(bancoDeDados);
        }

        public bool ExisteATabelaNoBancoDeDados(string bancoDeDados, string tabela)
        {
            return _todasAsVersaoDoBancoDeDados.ExisteATabelaNoBancoDeDados(bancoDeDados, tabela);
        }
    }
}
